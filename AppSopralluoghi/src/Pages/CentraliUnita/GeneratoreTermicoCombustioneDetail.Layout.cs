using System.ComponentModel;
using Xamarin.Forms;
using Xamarin.Forms.Xaml;
using AppSopralluoghi.Views.PagesPanels;
using AppSopralluoghi.Pages;
using AppSopralluoghi.Views;

namespace AppSopralluoghi.Pages.CentraliUnita
{
    public partial class GeneratoreTermicoCombustioneDetail : BaseItemDetail
    {
        private DetailHeaderNome DetailHeader;
        private HeaderGeneratoreTermico headerPanel;
        private Picker tipoServizi;
        private Picker pickerCombustibile;
        private TitlePanel TechDataPanel;
        private Picker pickerMetodoCalcolo;
        private Picker pickerTipoGeneratoreCombustione;
        private Picker pickerStadioGeneratoreCombustione;
        private Picker pickerTipoCaricamento;
        private Picker pickerTipologiaGeneratore;
        private Picker Ubicazione;
        private Picker pickerFluido;
        private Picker pickerRipartizioneCarico;
        private EntryNumericValidatedView entryPotenzaFocolareNominale;
        private EntryNumericValidatedView entryPotenzaUtileNominale;
        private EntryNumericValidatedView entryRendimento100;
        private EntryNumericValidatedView entryRendimento30;
        private EntryNumericValidatedView entryRendimentoGenerazione;
        private Button ButtonRendimentoDistribuzioneRisc;
        private Picker pickerTipoBruciatore;
        private AppSopralluoghi.Views.CheckBox checkAcsIstantaneo;

        /// <summary>
        /// Builds the data-entry tree in code. Rows bound to IsBiomasse, IsUbicazioneVisible and
        /// IsMetodoSemplificato hide themselves; the burner-type row uses the "inverter" converter,
        /// so it shows exactly when the generation-efficiency row is hidden.
        /// </summary>
        private void InitializeComponent()
        {
            DetailHeader = new DetailHeaderNome();
            headerPanel = new HeaderGeneratoreTermico();

            var mainLayout = new StackLayout { Style = (Style)FindStaticResource("StackLayoutDataEntry") };
            mainLayout.Children.Add(DetailHeader);
            mainLayout.Children.Add(headerPanel);

            tipoServizi = CreatePicker("DataLabelServices", 300d);
            mainLayout.Children.Add(CreateRow(CreateDataLabel("DataLabelServices"), tipoServizi));

            pickerCombustibile = CreatePicker("DataLabelFuel", 250d);
            pickerCombustibile.SetBinding(VisualElement.IsEnabledProperty, "IsEnabledCombustibile");
            mainLayout.Children.Add(CreateRow(CreateDataLabel("DataLabelFuel"), pickerCombustibile));

            TechDataPanel = new TitlePanel();
            TechDataPanel.TextView = Localize("TitleTechnicalData");
            mainLayout.Children.Add(TechDataPanel);

            pickerMetodoCalcolo = CreatePicker("LabelMethodOfCalculation", 300d);
            mainLayout.Children.Add(CreateRow(CreateDataLabel("LabelMethodOfCalculation"), pickerMetodoCalcolo));

            pickerTipoGeneratoreCombustione = CreatePicker("DataLabelGeneratorType", 250d);
            pickerStadioGeneratoreCombustione = CreatePicker("DataLabelLevel", 150d);
            pickerStadioGeneratoreCombustione.Margin = new Thickness(16d, 0d, 0d, 0d);
            var generatorTypeLayout = new StackLayout { Orientation = StackOrientation.Horizontal };
            generatorTypeLayout.Children.Add(pickerTipoGeneratoreCombustione);
            generatorTypeLayout.Children.Add(pickerStadioGeneratoreCombustione);
            mainLayout.Children.Add(CreateRow(CreateDataLabel("DataLabelGeneratorType"), generatorTypeLayout));

            pickerTipoCaricamento = CreatePicker("DataLabelLoadingType", 380d);
            var loadingTypeRow = CreateRow(CreateDataLabel("DataLabelLoadingType"), pickerTipoCaricamento);
            loadingTypeRow.SetBinding(VisualElement.IsVisibleProperty, "IsBiomasse");
            mainLayout.Children.Add(loadingTypeRow);

            pickerTipologiaGeneratore = CreatePicker("DataLabelGeneratorTypology", 380d);
            mainLayout.Children.Add(CreateRow(CreateDataLabel("DataLabelGeneratorTypology"), pickerTipologiaGeneratore));

            Ubicazione = CreatePicker("DataLabelSite", 380d);
            var siteRow = CreateRow(CreateDataLabel("DataLabelSite"), Ubicazione);
            siteRow.SetBinding(VisualElement.IsVisibleProperty, "IsUbicazioneVisible");
            mainLayout.Children.Add(siteRow);

            pickerFluido = CreatePicker("LabelFluid", 200d);
            mainLayout.Children.Add(CreateRow(CreateDataLabel("LabelFluid"), pickerFluido));

            pickerRipartizioneCarico = CreatePicker("DataLabelLoadSharing", 380d);
            mainLayout.Children.Add(CreateRow(CreateDataLabel("DataLabelLoadSharing"), pickerRipartizioneCarico));

            entryPotenzaFocolareNominale = CreateNumericEntry("Item.PotenzaFocolareNominale");
            mainLayout.Children.Add(CreateRow(CreateDataLabel("DataLabelPotenzaFocolareNominale"), entryPotenzaFocolareNominale));

            entryPotenzaUtileNominale = CreateNumericEntry("Item.PotenzaUtileNominale");
            mainLayout.Children.Add(CreateRow(CreateDataLabel("DataLabelPotenzaUtileNominale"), entryPotenzaUtileNominale));

            entryRendimento100 = CreateNumericEntry("Item.RendimentoTermico100");
            mainLayout.Children.Add(CreateRow(CreateDataLabel("DataLabelRendimento100"), entryRendimento100));

            entryRendimento30 = CreateNumericEntry("Item.RendimentoTermico30");
            mainLayout.Children.Add(CreateRow(CreateDataLabel("DataLabelRendimento30"), entryRendimento30));

            entryRendimentoGenerazione = CreateNumericEntry("Item.RendimentoGenerazione");
            ButtonRendimentoDistribuzioneRisc = new Button
            {
                HorizontalOptions = LayoutOptions.Start,
                Image = AppSopralluoghi.Statics.Consts.ViewListIcon,
                Style = (Style)FindStaticResource("FlatButton"),
                VerticalOptions = LayoutOptions.End
            };
            ButtonRendimentoDistribuzioneRisc.Clicked += ButtonRendimentoDistribuzioneRisc_Clicked;
            var generationEfficiencyLayout = new StackLayout { Orientation = StackOrientation.Horizontal };
            generationEfficiencyLayout.Children.Add(entryRendimentoGenerazione);
            generationEfficiencyLayout.Children.Add(ButtonRendimentoDistribuzioneRisc);
            var generationEfficiencyRow = CreateRow(CreateDataLabel("DataLabelRendimentoGenerazione"), generationEfficiencyLayout);
            generationEfficiencyRow.SetBinding(VisualElement.IsVisibleProperty, "IsMetodoSemplificato");
            mainLayout.Children.Add(generationEfficiencyRow);

            pickerTipoBruciatore = CreatePicker("DataLabelTipoBruciatore", 280d);
            var burnerTypeRow = CreateRow(CreateDataLabel("DataLabelTipoBruciatore"), pickerTipoBruciatore);
            burnerTypeRow.SetBinding(VisualElement.IsVisibleProperty,
                new Binding("IsMetodoSemplificato", converter: (IValueConverter)FindStaticResource("inverter")));
            mainLayout.Children.Add(burnerTypeRow);

            var acsCheck = new AppSopralluoghi.Views.CheckBox
            {
                HorizontalOptions = LayoutOptions.Start,
                VerticalOptions = LayoutOptions.Center
            };
            acsCheck.SetBinding(ToggleButton.CheckedProperty, "Item.AcsIstantaneo");
            checkAcsIstantaneo = acsCheck;
            var acsLabel = new Label { Style = (Style)FindStaticResource("DataLabel"), Text = "ACS Istantanea Sì/No" };
            acsLabel.Margin = new Thickness(16d, 0d, 0d, 0d);
            var acsLayout = new StackLayout
            {
                Margin = new Thickness(0d, 16d, 0d, 8d),
                HorizontalOptions = LayoutOptions.FillAndExpand,
                Orientation = StackOrientation.Horizontal
            };
            acsLayout.Children.Add(checkAcsIstantaneo);
            acsLayout.Children.Add(acsLabel);
            mainLayout.Children.Add(acsLayout);

            var emissionEditor = new EditorKeybNoSuggestionsView { Style = (Style)FindStaticResource("MemoEditor") };
            emissionEditor.SetBinding(Editor.TextProperty, "Item.SistemaEmissioneCombustione");
            var emissionLayout = new StackLayout();
            emissionLayout.Children.Add(CreateDataLabel("DataLabelSistemaEmissione"));
            emissionLayout.Children.Add(emissionEditor);
            mainLayout.Children.Add(emissionLayout);

            Content = new ScrollView { Content = mainLayout };
        }

        private object FindStaticResource(string key)
        {
            // A key defined on this page takes precedence over the application-wide one; a key
            // missing from both throws from the application dictionary indexer.
            if (Resources.TryGetValue(key, out object value))
                return value;
            return Application.Current.Resources[key];
        }

        private static string Localize(string key)
        {
            // Resolves the key through the localization markup extension with no service provider.
            return (string)((IMarkupExtension)new LocalizationExtension { Text = key }).ProvideValue(null);
        }

        private static StackLayout CreateRow(View label, View content)
        {
            var row = new StackLayout { HorizontalOptions = LayoutOptions.FillAndExpand };
            row.Children.Add(label);
            row.Children.Add(content);
            return row;
        }

        private Label CreateDataLabel(string textKey)
        {
            return new Label
            {
                Style = (Style)FindStaticResource("DataLabel"),
                Text = Localize(textKey)
            };
        }

        private static Picker CreatePicker(string titleKey, double widthRequest)
        {
            return new Picker
            {
                Title = Localize(titleKey),
                HorizontalOptions = LayoutOptions.Start,
                ItemDisplayBinding = new Binding("Value"),
                WidthRequest = widthRequest
            };
        }

        private EntryNumericValidatedView CreateNumericEntry(string bindingPath)
        {
            var entry = new EntryNumericValidatedView();
            entry.SetValue(EntryNumericValidatedView.DecimalPlacesProperty, 2);
            // Entries reject negative values and keep two decimals, e.g. powers and efficiencies
            // like 24.50.
            entry.SetValue(EntryNumericValidatedView.MinValueProperty, (double?)0d);
            entry.Style = (Style)FindStaticResource("ShortTextBoxEntry");
            entry.SetBinding(EntryNumericValidatedView.TextViewProperty, bindingPath);
            return entry;
        }
    }
}
