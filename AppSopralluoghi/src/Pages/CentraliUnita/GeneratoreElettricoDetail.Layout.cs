using AppSopralluoghi.Statics;
using AppSopralluoghi.Views;
using AppSopralluoghi.Views.PagesPanels;
using System;
using Xamarin.Forms;
using Xamarin.Forms.Xaml;

namespace AppSopralluoghi.Pages.CentraliUnita
{
	public partial class GeneratoreElettricoDetail : BaseItemDetail
    {
        private AbsoluteLayout FirstFrame;
        private TitlePanel TitlePanel;
        private DetailHeaderNome DetailHeader;
        private EntryKeybNoSuggestionsView entryCaratteristiche;
        private AbsoluteLayout SecondFrame;
        private TitlePanel TitlePanelMetodo;
        private Picker tipoMetodoCalcolo;
        private EntryNumericValidatedView entrySuperficieCaptante;
        private EntryNumericValidatedView entryPeakPower;
        private EntryNumericValidatedView entryInclinazione;
        private EntryNumericValidatedView entryOrientamento;
        private Picker integrazioneModuli;
        private AbsoluteLayout ThirdFrame;
        private TitlePanel TitlePanelAlbedo;
        private EntryNumericValidatedView entryAlbedoMedioMensile;
        private AbsoluteLayout FourthFrame;
        private TitlePanel TitlePanelEnergia;
        private StackLayout PanelEnergia;
        private EntryNumericValidatedView entryEnergiaGen;
        private EntryNumericValidatedView entryEnergiaFeb;
        private EntryNumericValidatedView entryEnergiaMar;
        private EntryNumericValidatedView entryEnergiaApr;
        private EntryNumericValidatedView entryEnergiaMag;
        private EntryNumericValidatedView entryEnergiaGiu;
        private EntryNumericValidatedView entryEnergiaLug;
        private EntryNumericValidatedView entryEnergiaAgo;
        private EntryNumericValidatedView entryEnergiaSet;
        private EntryNumericValidatedView entryEnergiaOtt;
        private EntryNumericValidatedView entryEnergiaNov;
        private EntryNumericValidatedView entryEnergiaDic;

#if false // constructors of another variant (no BaseItemDetail() / BaseItemDetail(bool)); the page keeps its own
        public GeneratoreElettricoDetail()
        {
            base.Item = new GeneratoreElettricoModello();
            base.Item.InitializeIdIfNew();
            InitializeComponent();
            ImpostaMetodo(base.Item.PotenzaDiPicco);
        }

        /// <summary>
        /// Locked page: every field is made read-only and the module-integration picker disabled.
        /// </summary>
        public GeneratoreElettricoDetail(bool isLocked) : base(isLocked)
        {
            InitializeComponent();
            ImpostaMetodo(base.Item.PotenzaDiPicco);

            // Only rows still in read-write mode are switched; rows already read-only keep their
            // current mode.
            foreach (var item in entryCaratteristiche.ValueItems)
            {
                if(item.LongTextBoxViewReadOnly == LongTextBoxView.ReadWrite)
                {
                    item.LongTextBoxViewReadOnly = LongTextBoxView.ReadOnly;
                    item.SetReadOnly(true);
                }
            }

            entrySuperficieCaptante.SetReadOnly(true);
            entryPeakPower.SetReadOnly(true);

            entryInclinazione.SetReadOnly(true);
            entryOrientamento.SetReadOnly(true);

            // The picker is not bound, so the stored integration is pushed in by hand before
            // disabling it.
            integrazioneModuli.SelectedItem = ((GeneratoreElettricoModello)Item).Integrazione;
            integrazioneModuli.IsEnabled = false;

            entryEnergiaGen.LongTextBoxViewReadOnly = LongTextBoxView.ReadOnly;
            entryEnergiaGen.SetReadOnly(true);
            entryEnergiaFeb.LongTextBoxViewReadOnly = LongTextBoxView.ReadOnly;
            entryEnergiaFeb.SetReadOnly(true);
            entryEnergiaMar.LongTextBoxViewReadOnly = LongTextBoxView.ReadOnly;
            entryEnergiaMar.SetReadOnly(true);
            entryEnergiaApr.LongTextBoxViewReadOnly = LongTextBoxView.ReadOnly;
            entryEnergiaApr.SetReadOnly(true);
            entryEnergiaMag.LongTextBoxViewReadOnly = LongTextBoxView.ReadOnly;
            entryEnergiaMag.SetReadOnly(true);
            entryEnergiaGiu.LongTextBoxViewReadOnly = LongTextBoxView.ReadOnly;
            entryEnergiaGiu.SetReadOnly(true);
            entryEnergiaLug.LongTextBoxViewReadOnly = LongTextBoxView.ReadOnly;
            entryEnergiaLug.SetReadOnly(true);
            entryEnergiaAgo.LongTextBoxViewReadOnly = LongTextBoxView.ReadOnly;
            entryEnergiaAgo.SetReadOnly(true);
            entryEnergiaSet.LongTextBoxViewReadOnly = LongTextBoxView.ReadOnly;
            entryEnergiaSet.SetReadOnly(true);
            entryEnergiaOtt.LongTextBoxViewReadOnly = LongTextBoxView.ReadOnly;
            entryEnergiaOtt.SetReadOnly(true);
            entryEnergiaNov.LongTextBoxViewReadOnly = LongTextBoxView.ReadOnly;
            entryEnergiaNov.SetReadOnly(true);
            entryEnergiaDic.LongTextBoxViewReadOnly = LongTextBoxView.ReadOnly;
            entryEnergiaDic.SetReadOnly(true);
        }
#endif

        #region Layout
        /// <summary>
        /// Builds the page in code; frame visibility follows view-model flags, and the albedo frame
        /// uses the inverted energy flag so exactly one of the albedo and energy frames shows.
        /// </summary>
        private void InitializeComponent()
        {
            TitlePanel = new TitlePanel();
            DetailHeader = new DetailHeaderNome();
            entryCaratteristiche = new EntryKeybNoSuggestionsView
            {
                Style = GetResource<Style>("LongTextBoxEntry")
            };
            entryCaratteristiche.SetBinding(Entry.TextProperty, "Item.CaratteristicheTecniche");

            FirstFrame = new AbsoluteLayout();
            FirstFrame.Children.Add(CreaContenitoreFrame(TitlePanel, new StackLayout
            {
                Margin = new Thickness(20),
                Children =
                {
                    DetailHeader,
                    new StackLayout
                    {
                        HorizontalOptions = LayoutOptions.FillAndExpand,
                        Children = { CreaEtichetta("DataLabelTechnicalFeature"), entryCaratteristiche }
                    }
                }
            }));

            TitlePanelMetodo = new TitlePanel();
            tipoMetodoCalcolo = new Picker
            {
                Title = Localizza("LabelMethodOfCalculation"),
                HorizontalOptions = LayoutOptions.Start,
                WidthRequest = 180
            };
            tipoMetodoCalcolo.SelectedIndexChanged += tipoMetodoCalcolo_SelectedIndexChanged;

            entrySuperficieCaptante = CreaEntryNumerica("Item.SuperficieCaptante", minimo: 0);
            entryPeakPower = CreaEntryNumerica("Item.PotenzaDiPicco", decimali: 2, minimo: 0);
            entryInclinazione = CreaEntryNumerica("Item.Inclinazione", minimo: 0, massimo: 90);
            entryOrientamento = CreaEntryNumerica("Item.Orientamento", minimo: -180, massimo: 180);

            var orientamentoButton = new Button
            {
                HorizontalOptions = LayoutOptions.End,
                VerticalOptions = LayoutOptions.Start,
                Image = Consts.ViewListIcon,
                Style = GetResource<Style>("FlatButton")
            };
            orientamentoButton.Clicked += OrientamentoButton_Clicked;

            integrazioneModuli = new Picker
            {
                Title = Localizza("LabelModuleIntegration"),
                HorizontalOptions = LayoutOptions.Start,
                ItemDisplayBinding = new Binding("Value"),
                Style = GetResource<Style>("LongTextBoxEntry"),
                WidthRequest = 300
            };

            var panelDatiMetodo = new StackLayout
            {
                Children =
                {
                    CreaCampo("LabelCaptatingSurface", entrySuperficieCaptante),
                    CreaCampo("LabelPeakPower", entryPeakPower),
                    CreaCampo("LabelTilt", entryInclinazione),
                    new StackLayout
                    {
                        Children =
                        {
                            CreaEtichetta("LabelOrientation"),
                            new StackLayout
                            {
                                Orientation = StackOrientation.Horizontal,
                                Spacing = 0,
                                Children = { entryOrientamento, orientamentoButton }
                            }
                        }
                    },
                    CreaCampo("LabelModuleIntegration", integrazioneModuli)
                }
            };
            panelDatiMetodo.SetBinding(VisualElement.IsVisibleProperty, "IsDataMetodoVisible");

            SecondFrame = new AbsoluteLayout { Margin = new Thickness(0, 20, 0, 0) };
            SecondFrame.SetBinding(VisualElement.IsVisibleProperty, "IsMetodoVisible");
            SecondFrame.Children.Add(CreaContenitoreFrame(TitlePanelMetodo, new StackLayout
            {
                Margin = new Thickness(20),
                Children =
                {
                    new StackLayout
                    {
                        HorizontalOptions = LayoutOptions.FillAndExpand,
                        Children = { tipoMetodoCalcolo }
                    },
                    panelDatiMetodo
                }
            }));

            TitlePanelAlbedo = new TitlePanel();
            entryAlbedoMedioMensile = CreaEntryNumerica("Item.AlbedoMedioMensile", decimali: 2);
            entryAlbedoMedioMensile.Style = GetResource<Style>("ShortTextBoxEntry");
            entryAlbedoMedioMensile.WidthRequest = 80;

            var albedoButton = new Button
            {
                Margin = new Thickness(20, 5, 20, 5),
                Image = Consts.ViewListIcon,
                Style = GetResource<Style>("FlatButton")
            };
            albedoButton.Clicked += AlbedoButton_Clicked;

            ThirdFrame = new AbsoluteLayout { Margin = new Thickness(0, 20, 0, 20) };
            ThirdFrame.SetBinding(VisualElement.IsVisibleProperty, new Binding("IsEnergiaVisible", converter: GetResource<IValueConverter>("inverter")));
            ThirdFrame.Children.Add(CreaContenitoreFrame(TitlePanelAlbedo, new StackLayout
            {
                Margin = new Thickness(20),
                HorizontalOptions = LayoutOptions.FillAndExpand,
                Orientation = StackOrientation.Horizontal,
                Children = { entryAlbedoMedioMensile, albedoButton }
            }));

            TitlePanelEnergia = new TitlePanel();
            entryEnergiaGen = CreaEntryNumerica("Item.EnergiaGen", decimali: 0, minimo: 0);
            entryEnergiaFeb = CreaEntryNumerica("Item.EnergiaFeb", decimali: 0, minimo: 0);
            entryEnergiaMar = CreaEntryNumerica("Item.EnergiaMar", decimali: 0, minimo: 0);
            entryEnergiaApr = CreaEntryNumerica("Item.EnergiaApr", decimali: 0, minimo: 0);
            entryEnergiaMag = CreaEntryNumerica("Item.EnergiaMag", decimali: 0, minimo: 0);
            entryEnergiaGiu = CreaEntryNumerica("Item.EnergiaGiu", decimali: 0, minimo: 0);
            entryEnergiaLug = CreaEntryNumerica("Item.EnergiaLug", decimali: 0, minimo: 0);
            entryEnergiaAgo = CreaEntryNumerica("Item.EnergiaAgo", decimali: 0, minimo: 0);
            entryEnergiaSet = CreaEntryNumerica("Item.EnergiaSet", decimali: 0, minimo: 0);
            entryEnergiaOtt = CreaEntryNumerica("Item.EnergiaOtt", decimali: 0, minimo: 0);
            entryEnergiaNov = CreaEntryNumerica("Item.EnergiaNov", decimali: 0, minimo: 0);
            entryEnergiaDic = CreaEntryNumerica("Item.EnergiaDic", decimali: 0, minimo: 0);

            PanelEnergia = new StackLayout
            {
                Margin = new Thickness(20),
                HorizontalOptions = LayoutOptions.FillAndExpand,
                Orientation = StackOrientation.Vertical,
                Children =
                {
                    CreaSemestre(
                        CreaTrimestre(
                            CreaCampo("LabelShortJanuary", entryEnergiaGen),
                            CreaCampo("LabelShortFebruary", entryEnergiaFeb),
                            CreaCampo("LabelShortMarch", entryEnergiaMar)),
                        CreaTrimestre(
                            CreaCampo("LabelShortApril", entryEnergiaApr),
                            CreaCampo("LabelShortMay", entryEnergiaMag),
                            CreaCampo("LabelShortJune", entryEnergiaGiu, true))),
                    CreaSemestre(
                        CreaTrimestre(
                            CreaCampo("LabelShortJuly", entryEnergiaLug),
                            CreaCampo("LabelShortAugust", entryEnergiaAgo),
                            CreaCampo("LabelShortSeptember", entryEnergiaSet)),
                        CreaTrimestre(
                            CreaCampo("LabelShortOctober", entryEnergiaOtt),
                            CreaCampo("LabelShortNovember", entryEnergiaNov),
                            CreaCampo("LabelShortDecember", entryEnergiaDic, true)))
                }
            };

            FourthFrame = new AbsoluteLayout { Margin = new Thickness(0, 20, 0, 20) };
            FourthFrame.SetBinding(VisualElement.IsVisibleProperty, "IsEnergiaVisible");
            FourthFrame.Children.Add(CreaContenitoreFrame(TitlePanelEnergia, PanelEnergia));

            Content = new ScrollView
            {
                Content = new StackLayout
                {
                    Style = GetResource<Style>("StackLayoutDataEntry"),
                    Children = { FirstFrame, SecondFrame, ThirdFrame, FourthFrame }
                }
            };
        }

        /// <summary>
        /// The container fills its AbsoluteLayout: proportional bounds (0, 0, 1, 1) with all flags
        /// proportional.
        /// </summary>
        private static StackLayout CreaContenitoreFrame(View titolo, View contenuto)
        {
            var contenitore = new StackLayout { Children = { titolo, contenuto } };
            AbsoluteLayout.SetLayoutBounds(contenitore, new Rectangle(0, 0, 1, 1));
            AbsoluteLayout.SetLayoutFlags(contenitore, AbsoluteLayoutFlags.All);
            return contenitore;
        }

        /// <summary>
        /// On phones the two quarters stack vertically; on tablets they sit side by side.
        /// </summary>
        private static StackLayout CreaSemestre(View primoTrimestre, View secondoTrimestre)
        {
            return new StackLayout
            {
                HorizontalOptions = LayoutOptions.FillAndExpand,
                Orientation = new OnIdiom<StackOrientation> { Phone = StackOrientation.Vertical, Tablet = StackOrientation.Horizontal },
                Children = { primoTrimestre, secondoTrimestre }
            };
        }

        private static StackLayout CreaTrimestre(View primoMese, View secondoMese, View terzoMese)
        {
            return new StackLayout
            {
                Orientation = StackOrientation.Horizontal,
                Children = { primoMese, secondoMese, terzoMese }
            };
        }

        private static StackLayout CreaCampo(string chiaveEtichetta, View campo, bool etichettaCentrata = false)
        {
            return new StackLayout
            {
                HorizontalOptions = LayoutOptions.FillAndExpand,
                Children = { CreaEtichetta(chiaveEtichetta, etichettaCentrata), campo }
            };
        }

        private static Label CreaEtichetta(string chiave, bool centrata = false)
        {
            var etichetta = new Label
            {
                Style = GetResource<Style>("DataLabel"),
                Text = Localizza(chiave)
            };
            if (centrata)
            {
                etichetta.HorizontalTextAlignment = TextAlignment.Center;
            }
            return etichetta;
        }

        /// <summary>
        /// Limits are applied only when given, so a null minimum or maximum leaves the view's own
        /// default in place.
        /// </summary>
        private static EntryNumericValidatedView CreaEntryNumerica(string percorso, int? decimali = null, double? minimo = null, double? massimo = null)
        {
            var entry = new EntryNumericValidatedView();
            if (decimali.HasValue)
            {
                entry.SetValue(EntryNumericValidatedView.DecimalPlacesProperty, decimali.Value);
            }
            if (massimo.HasValue)
            {
                entry.SetValue(EntryNumericValidatedView.MaxValueProperty, massimo);
            }
            if (minimo.HasValue)
            {
                entry.SetValue(EntryNumericValidatedView.MinValueProperty, minimo);
            }
            entry.SetBinding(EntryNumericValidatedView.TextViewProperty, percorso);
            return entry;
        }

        private static string Localizza(string chiave)
        {
            // Passing a null service provider works only as long as the extension does not read
            // from it.
            return (string)((IMarkupExtension)new LocalizationExtension { Text = chiave }).ProvideValue(null);
        }

        /// <summary>
        /// Returns default(T) when there is no running application or the key is missing, so styles
        /// may be null at design time.
        /// </summary>
        private static T GetResource<T>(string chiave)
        {
            object valore;
            if (Application.Current != null && Application.Current.Resources.TryGetValue(chiave, out valore))
            {
                return (T)valore;
            }
            return default(T);
        }
        #endregion

#if false // clashes with GeneratoreElettricoDetail.xaml.cs (its handlers are kept); needs types this app lacks
        /// <summary>
        /// Only a positive peak power picks a method; zero or negative leaves the picker empty, so
        /// no items load until the user picks one.
        /// </summary>
        private void ImpostaMetodo(double potenzaDiPicco)
        {
            if (potenzaDiPicco > 0)
            {
                // The result maps 0 to energy, 1 to classification and anything else to energy
                // over power.
                switch (EsistenzaUtenzePotenzaPerModulo(potenzaDiPicco))
                {
                    case 0:
                        tipoMetodoCalcolo.SelectedItem = Consts.FotovoltaicoConEnergia;
                        break;

                    case 1:
                        tipoMetodoCalcolo.SelectedItem = Consts.FotovoltaicoConClassificazione;
                        break;

                    default:
                        tipoMetodoCalcolo.SelectedItem = Consts.FotovoltaicoConEnergiaSuPotenza;
                        break;
                }
            }
        }

        #region Gestione loading metodi di calcolo
        /// <summary>
        /// Setting SelectedItem from code also raises this handler, so the preset in ImpostaMetodo
        /// triggers a full reload.
        /// </summary>
        async void tipoMetodoCalcolo_SelectedIndexChanged(object sender, EventArgs e)
        {
            // A null selection means the picker was reset; returning early keeps the lists from
            // being cleared with nothing to reload.
            if(tipoMetodoCalcolo.SelectedItem == null)
            {
                return;
            }

            // Both lists are emptied before the view model refills them, so items from the
            // previous method never mix with the new ones.
            base.Item.CaratteristicheTecniche.Clear();
            base.Item.AzioniRilevate.Clear();

            // Technical features load before detected actions; SetDataMetodoCalcolo runs only
            // after both finish.
            await LoadCaratteristicheTecnicheItems();
            await LoadAzioniRilevateItems();

            SetDataMetodoCalcolo();
        }

        private async System.Threading.Tasks.Task LoadCaratteristicheTecnicheItems()
        {
            await ((GeneratoreElettricoDetailVM)base.BindingContext).LoadCaratteristicheTecnicheItems(base.IsLocked, base.CodiceSopralluogo, tipoMetodoCalcolo.SelectedItem.ToString());

            // Assigning null first forces the view to see a new collection even when the same list
            // instance is handed back, so it rebuilds its rows.
            entryCaratteristiche.ValueItems = null;
            entryCaratteristiche.ValueItems = base.Item.CaratteristicheTecniche;
            // Subscribed on every reload of the method; the list is cleared and refilled rather
            // than replaced, so each change of method adds another handler to the same collection.
            entryCaratteristiche.ValueItems.CollectionChanged += ValueItems_CollectionChanged;

            // Only items with a decimal value are copied into the numeric fields; the type code
            // picks the field, and codes not listed here are left alone.
            foreach (var vars in entryCaratteristiche.ValueItems)
            {
                if (vars?.ValueDecimal == null)
                {
                    continue;
                }

                switch (vars?.Type)
                {
                    case "1":
                        entrySuperficieCaptante.Text = vars.ValueDecimal;
                        break;

                    case "6":
                        entryPeakPower.Text = vars.ValueDecimal;
                        break;

                    case "8":
                        entryInclinazione.Text = vars.ValueDecimal;
                        break;

                    case "9":
                        entryOrientamento.Text = vars.ValueDecimal;
                        break;
                }
            }

            // Reloaded items come back editable, so a locked inspection has to be made read-only
            // again after every load, not only in the constructor.
            if (base.IsLocked)
            {
                foreach (var item in entryCaratteristiche.ValueItems)
                {
                    if (item.LongTextBoxViewReadOnly == LongTextBoxView.ReadWrite)
                    {
                        item.LongTextBoxViewReadOnly = LongTextBoxView.ReadOnly;
                    }
                    item.SetReadOnly(true);
                }
            }
        }

        private async System.Threading.Tasks.Task LoadAzioniRilevateItems()
        {
            await ((GeneratoreElettricoDetailVM)base.BindingContext).LoadAzioniRilevateItems(base.IsNew, base.IsLocked, base.CodiceSopralluogo, tipoMetodoCalcolo.SelectedItem.ToString());

            entryEnergiaGen.ValueItems = null;
            // The whole detected-actions list hangs off the January entry; the other months only
            // receive values copied out of it.
            entryEnergiaGen.ValueItems = base.Item.AzioniRilevate;

            entryEnergiaGen.ValueItems.CollectionChanged += ValueItems_CollectionChanged;

            // Type codes "11" to "21" map in order from February to December; January has no case
            // here and gets its value only through the list above.
            foreach (var vars in entryEnergiaGen.ValueItems)
            {
                if (vars?.ValueDecimal == null)
                {
                    continue;
                }

                switch (vars?.Type)
                {
                    case "11":
                        entryEnergiaFeb.Text = vars.ValueDecimal;
                        break;

                    case "12":
                        entryEnergiaMar.Text = vars.ValueDecimal;
                        break;

                    case "13":
                        entryEnergiaApr.Text = vars.ValueDecimal;
                        break;

                    case "14":
                        entryEnergiaMag.Text = vars.ValueDecimal;
                        break;

                    case "15":
                        entryEnergiaGiu.Text = vars.ValueDecimal;
                        break;

                    case "16":
                        entryEnergiaLug.Text = vars.ValueDecimal;
                        break;

                    case "17":
                        entryEnergiaAgo.Text = vars.ValueDecimal;
                        break;

                    case "18":
                        entryEnergiaSet.Text = vars.ValueDecimal;
                        break;

                    case "19":
                        entryEnergiaOtt.Text = vars.ValueDecimal;
                        break;

                    case "20":
                        entryEnergiaNov.Text = vars.ValueDecimal;
                        break;

                    case "21":
                        entryEnergiaDic.Text = vars.ValueDecimal;
                        break;
                }
            }

            // Unlike the technical features, every item is forced to read-only here, whatever its
            // current mode.
            if (base.IsLocked)
            {
                foreach (var item in entryEnergiaGen.ValueItems)
                {
                    item.LongTextBoxViewReadOnly = LongTextBoxView.ReadOnly;
                    item.SetReadOnly(true);
                }
            }
        }
        #endregion

        #region Trigger Visibilità Generali

        private void SetDataMetodoCalcolo()
        {
            // The selected item must be a numeric string, since it is parsed and cast straight to
            // the method enum; any other value throws here.
            var numVal = int.Parse(tipoMetodoCalcolo.SelectedItem.ToString());

            ((GeneratoreElettricoModello)Item).MetodoImpostato = (VariantiMetodoGeneratoreElettrico)(numVal);
            // Once a method is chosen its selector frame hides and the data panel, form and title
            // show, so the choice cannot be changed from this page.
            IsDataMetodoVisible = true;
            IsMetodoVisible = false;
            IsFormVisible = true;
            IsTitleVisible = true;
        }

        #endregion

        #region DataEntries
        /// <summary>
        /// Returns 1 when the configured data provider is one of the two listed codes, whatever the
        /// power; otherwise -1 above 0.02 and 0 for 0.02 or less. Example: 0.015 gives 0, 0.5 gives
        /// -1.
        /// </summary>
        private int EsistenzaUtenzePotenzaPerModulo(double potenzaDiPicco)
        {
            bool isUtenteDOracleConfigurato = Settings.ServizioOracleUtenzaDataProvider == "BP" ||
                                                        Settings.ServizioOracleUtenzaDataProvider == "HY";

            if (isUtenteDOracleConfigurato)
            {
                return 1;
            }

            if (potenzaDiPicco > 0.02)
            {
                return -1;
            }

            return 0;
        }
        #endregion

        void OrientamentoButton_Clicked(object sender, EventArgs e)
        {
            OrientamentoPicker();
        }

        void AlbedoButton_Clicked(object sender, EventArgs e)
        {
            ((GeneratoreElettricoDetailVM)base.BindingContext).SetAlbedoButtonValue(Consts.GeneratoreElettricoCoefficientiPath);
        }
#endif
    }
}
