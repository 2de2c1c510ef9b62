/*
 * Runs the menu page of one Sopralluogo. It shows the sections in two lists and opens a page for
 * each tapped entry. It exports the current item as a zip file and routes the report entry through
 * choices to open or regenerate it. Export runs in steps: the toolbar handler wraps the item in a
 * JSONResult, the path overload stores the target path, and a background task writes the zip and
 * leaves any error in a field that is read back afterwards. A TabbedPageSoggetti is built in the
 * background on appearance, so the second menu entry can push it at once.
 */
using AppSopralluoghi.Models;
using AppSopralluoghi.Pages.CentraliUnita;
using AppSopralluoghi.Pages.Soggetti;
using AppSopralluoghi.Services;
using AppSopralluoghi.Statics;
using AppSopralluoghi.ViewModels.Sopralluoghi;
using AppSopralluoghi.Views;
using System;
using System.Threading;
using System.Threading.Tasks;
using Xamarin.Forms;
using Xamarin.Forms.PlatformConfiguration.iOSSpecific;
using Xamarin.Forms.Xaml;
using static AppSopralluoghi.Pages.CentraliUnita.CentraliUnita;
using static AppSopralluoghi.Resx.Localization;
using static AppSopralluoghi.Services.ManageTranslation;
using static Plugin.DradeVo.FileHelper.CrossFileHelper;

namespace AppSopralluoghi.Pages.Sopralluoghi
{
    [XamlCompilation(XamlCompilationOptions.Compile)]
    public partial class SopralluogoMenu : ContentPage
    {
        /// <summary>
        /// Last width and height seen by OnSizeAllocated, kept so the layout is switched only when
        /// the size changes.
        /// </summary>
        private double FWidth;
        private double FHeight;
        private ViewModels.Sopralluoghi.SopralluogoViewModel ViewModel;
        /// <summary>
        /// Id of the last tapped menu entry. Zero means nothing has been tapped yet, so OnAppearing
        /// skips the refresh.
        /// </summary>
        private int LastIdClicked = 0;

        /// <summary>
        /// Result of the last zip export. DoExport writes it on a background thread and it is read
        /// after that task completes; null means no error was recorded.
        /// </summary>
        private ErrorAlert LastErrorAlert;
        private string PathToExport;
        private JSONResult DocToExport = null;
        /// <summary>
        /// Built by a background task started in OnAppearing. It stays null until that task ends,
        /// and while it is null the second menu entry does nothing.
        /// </summary>
        private Soggetti.TabbedPageSoggetti pageSoggetti = null;

        /// <summary>
        /// Report page created by the last tap on entry 100. The open and regenerate helpers reuse
        /// it, so they rely on ManageTapVerbale having run first.
        /// </summary>
        private Verbale verbaleItem = null;

        public SopralluogoMenu(ViewModels.Sopralluoghi.SopralluogoViewModel viewmodel)
        {
            InitializeComponent();
            MainFrame.Children.Add(StaticUtils.GetDataFrame());
            // The same view model is the binding context and the instance handed to the detail and
            // geolocation pages, so their edits are seen here.
            BindingContext = ViewModel = viewmodel;

            ToolbarItems.Add(StaticUtils.GetEditToolbarItem((o, ea) =>
            {
                Navigation.PushAsync(new SopralluogoDetail(ViewModel), false);
            }));

            ToolbarItems.Add(StaticUtils.GetExportToolbarItem((o, ea) =>
            {
                Export(o, ea);
            }));
            On<Xamarin.Forms.PlatformConfiguration.iOS>().SetUseSafeArea(true);
        }

        protected override void OnAppearing()
        {
            base.OnAppearing();
            // On return from a child page, refreshes the menu entry that was last opened so
            // changes made there show in the list.
            if (LastIdClicked > 0)
            {
                ViewModel.UpdateMenuItem(LastIdClicked);
            }

            // Starts the build only while no page exists. The field is assigned inside DoNewPage
            // when construction ends, not here.
            if (pageSoggetti == null)
            {
                var source = new CancellationTokenSource();
                Task.Factory.StartNew(DoNewPage, TaskCreationOptions.LongRunning, source.Token);
            }
            // deseleziono eventuale elemento selezionato in lista 
            ListSx.SelectedItem = null;
            ListDx.SelectedItem = null;
            // The title is reloaded from StaticUtils on every appearance.
            TitlePanel.TitleCaptionView.Text = StaticUtils.SopralluogoName;
        }

        protected override void OnDisappearing()
        {
            base.OnDisappearing();

            // cancellazione di eventuali files temporanei di cui si è ottenuto il path particolare attraverso le api plugin per approfittare del lavoro fatto dal lib per 
            // le aperture/salvataggi in contesti android.
            foreach (var path in ExchangeService.GetTempFileList())
            {
                // Paths already gone are skipped. The list is cleared afterwards so the next
                // disappearance does not look at them again.
                if (System.IO.File.Exists(path)) System.IO.File.Delete(path);
            }
            ExchangeService.ClearFileList();
        }

        private Action<object> DoNewPage
        {
            get
            {
                return (object o) =>
                {
                    // Runs on the long-running task, keyed by the current item's KeyId.
                    pageSoggetti = new TabbedPageSoggetti(ViewModel.Item.KeyId);
                };
            }
        }

        protected override void OnSizeAllocated(double width, double height)
        {
            base.OnSizeAllocated(width, height);
            // Both dimensions must differ from the stored ones. For example, rotating from 400x800
            // to 800x400 changes both, and the layout becomes horizontal because 800 > 400.
            if (FHeight != height && FWidth != width)
            {
                FWidth = width;
                FHeight = height;
                // Width greater than height puts the panels side by side; a square or taller size
                // stacks them.
                if (FWidth > FHeight)
                {
                    MainLayout.Orientation = StackOrientation.Horizontal;
                }
                else
                {
                    MainLayout.Orientation = StackOrientation.Vertical;
                }
            }
        }

        private void List_ItemTapped(object sender, ItemTappedEventArgs e)
        {
            if (e.Item == null)
                return;
            // Stored before navigating so OnAppearing can refresh this entry on return. It is
            // stored even for ids that match no case.
            LastIdClicked = (e.Item as SopralluogoMenuItem).Id;
            switch ((e.Item as SopralluogoMenuItem).Id)
            {
                case 1:
                    Navigation.PushAsync(new Geolocalizzazione(ViewModel), false);
                    break;
                case 2:
                    // If the background build has not finished, the tap is ignored.
                    if (pageSoggetti != null)
                        Navigation.PushAsync(pageSoggetti, false);
                    break;
                case 3:
                    // The building page gets only the Edificio sub-model, not the whole view
                    // model.
                    Navigation.PushAsync(new Edificio(new ViewModels.Sopralluoghi.EdificioViewModel(ViewModel.SpecificModel.Edificio, false, null)), false);
                    break;
                case 4:
                    // centrali elettriche
                    Navigation.PushAsync(new CentraliUnita.CentraliUnita(ViewModel.Item.KeyId, CentraliUnitaMode.CentraliElettriche), false);
                    break;
                case 5:
                    // centrali termiche
                    Navigation.PushAsync(new CentraliUnita.CentraliUnita(ViewModel.Item.KeyId, CentraliUnitaMode.CentraliTermiche), false);
                    break;
                case 6:
                    // unità immobiliari
                    Navigation.PushAsync(new CentraliUnita.CentraliUnita(ViewModel.Item.KeyId, CentraliUnitaMode.UnitaImmobiliari), false);
                    break;
                case 7:
                    Navigation.PushAsync(new ZoneNonRiscaldateList(), false);
                    break;
                case 8:
                    Navigation.PushAsync(new Rapportini(ViewModel.Item.KeyId), false);
                    break;
                case 9:
                    Navigation.PushAsync(new GalleriaFotografica(), false);
                    break;
                case 10:
                    Navigation.PushAsync(new GruppiTrasporto.GruppiDiTrasporto(), false);
                    break;
                case 11:
                    Navigation.PushAsync(new ZoneRiscaldateNonCalcolateList(), false);
                    break;
                // Entry 100 is the report, handled apart because it may ask the user first.
                case 100:
                    ManageTapVerbale();
                    break;

            }
        }
        
        private async void AndroidResponseCreateSAF(string args)
        {
            // Callback registered with ExchangeService for the Android save flow. The success
            // constant shows the exported message, and any other text is appended to the export
            // error message. The indicator is hidden in both cases.
            if (!args.Equals(Consts.MessageCreateFileSAFOK))
            {
                await DisplayAlert(TitleWarningAlert, ErrorDuringJSONExport + ": " + args, ButtonWarningAlert);
            }
            else
            {
                await DisplayAlert(TitleWarningAlert, InformationAlertDocumentExported, ButtonInformationAlert);
            }
            ActivityIndicatorContainer.IsVisible = false;
        }

        private async void Export(object o, EventArgs ea)
        {
            // l'azione corrente
            String LastExportAction = "";
            // The action is set to sharing here. The branches below choose save-to-device or share
            // by comparing it with the localized button captions.
            LastExportAction = ButtonShareDocument; // da accettare anche con dispositivi senza SAF

            #region creazione file zip con immagini, json, csv, log
            // attivazione dell'indicatore di attività
            await Task.Factory.StartNew(() => ViewModel.ShowLoadingIndicator = true);
            await ActivityIndicatorContainer.FadeTo(1, 250);

            try
            {
                // The export always wraps just the current item in a one-element list.
                DocToExport = new JSONResult(new System.Collections.Generic.List<Sopralluogo>() { (Sopralluogo)ViewModel.Item });

                if (LastExportAction == ButtonSaveToDevice)
                {
                    if (Device.RuntimePlatform == "Android")
                    {
                        ActivityIndicatorContainer.IsVisible = true;
                        // On Android, a background task registers AndroidResponseCreateSAF for the
                        // result and CancelExport for cancellation with ExchangeService, and hands
                        // over the JSON text.
                        await Task.Run(() =>
                        {
                            // evitare modal dialog bloccanti in android da una background task
                            ExchangeService.SetCanceledResponseCreateSAF(CancelExport);
                            ExchangeService.SetResponseCreateSAF(AndroidResponseCreateSAF);
                            ExchangeService.SetDocument(JSONManager.JSONWriteToString(DocToExport));
                        });
                    }
                    // On iOS, a non-null storage access supplies the folder. The file name falls
                    // back to Consts.DefaultExportFilename when ExchangeService has none. The zip
                    // is written there and the method returns early.
                    StorageAccess storageAccess = DependencyService.Get<IOpenSaveHelper>().SaveStorageAccessFramework();
                    if ((Device.RuntimePlatform == "iOS") && (storageAccess != null))
                    {
                        // per l'utente in iOS che vuole salvarlo in locale, devo fare così
                        String fileNameCached = String.IsNullOrEmpty(ExchangeService.DocumentFileName) ? Consts.DefaultExportFilename : ExchangeService.DocumentFileName;
                        await Export(Current.GetDocumentFilePath(System.IO.Path.Combine(storageAccess.Directory, fileNameCached)));
                        await DisplayAlert(TitleInformationAlert, InformationAlertDocumentExportedDeviceiOS, ButtonWarningAlert);
                        return;
                    }
                }
                else if (LastExportAction == ButtonShareDocument)
                {
                    // The zip is named after the item's Nome plus ".zip" and placed in the
                    // documents path.
                    var exportFilename = ViewModel.Item.Nome + ".zip";
                    // creazione del file zip di esportazione
                    await Export(Current.GetDocumentFilePath(exportFilename));
                    // Shares only when the export recorded no error. A null LastErrorAlert means
                    // ZipManager was not called or returned null.
                    if (LastErrorAlert == null || !LastErrorAlert.IsInError())
                    {
                        DependencyService.Get<IDocumentShare>().ShowDocumentFile(PathToExport);
                    }
                }
            }
            finally
            {
                // viene sempre azzerato il view model subito dopo la scrittura o il suo tentativo
                await Task.Factory.StartNew(() => ViewModel.ShowLoadingIndicator = false);
            }
            #endregion
        }
        
        // esportazione del singolo sopralluogo corrente
        private async Task Export(string path)
        {
            ActivityIndicatorContainer.IsVisible = true;

            // la lavorazione effettiva va fatta in background
            try
            {
                // Both fields are set before the task starts, because DoExport reads the path and
                // writes its error into these fields.
                PathToExport = path;
                LastErrorAlert = null;
                var source = new CancellationTokenSource();
                await Task.Factory.StartNew(DoExport, TaskCreationOptions.LongRunning, source.Token);
                // display error if is in error
                if (LastErrorAlert != null && LastErrorAlert.IsInError())
                {
                    LastErrorAlert.DisplayErrorAlert(this);
                }
            }
            finally
            {
                // in here ends the wait and the last alert message show
                ActivityIndicatorContainer.IsVisible = false;
            }
        }

        // operazione effettiva di creazione del file zip in background
        private Action<object> DoExport
        {
            get
            {
                return (Object o) =>
                {
                    // Reset first so that, when DocToExport is null, nothing is written and no
                    // stale error remains.
                    LastErrorAlert = null;
                    if (DocToExport != null)
                    {
                        LastErrorAlert = ZipManager.ExportDocumentoToZip(DocToExport, PathToExport);
                    }
                };
            }
        }

        private void CancelExport()
        {
            // Cancellation only hides the indicator; no file or alert is produced.
            ActivityIndicatorContainer.IsVisible = false;
        }

        // tasto verbale accedibile
        private void ManageTapVerbale()
        {
            // visualizzazione sezioni
            verbaleItem = new Verbale(ViewModel.Item.KeyId);

            string title;
            string message;

            // CanShow supplies the title and message used to explain why the report cannot be
            // shown.
            if (!verbaleItem.CanShow(out title, out message))
            {
                DisplayUIMessage(message, title);
                return;
            }

            // verbale può essere generato quindi lo genero
            if (verbaleItem.DocumentGenerated())
            {
                if (verbaleItem.DocumentSigned())
                {
                    DisplayUIChoice(GetLocalizedMessage("Il verbale di sopralluogo è stato già firmato"), GetLocalizedMessage("Annulla"), new String[] { GetLocalizedMessage("Apri verbale"), GetLocalizedMessage("Rigenera verbale") });
                }
                else
                {
                    DisplayUIChoice(GetLocalizedMessage("Il verbale di sopralluogo è stato già salvato in formato PDF"), GetLocalizedMessage("Annulla"), new String[] { GetLocalizedMessage("Apri il file"), GetLocalizedMessage("Rigenera file") });
                }
                return;
            }

            // No document has been generated yet, so the page opens in render mode.
            verbaleItem.CustomViewAction = Verbale.VerbaleAction.RenderView;
            Navigation.PushAsync(verbaleItem, true);
        }

        // display UI choiche dialog box
        private async void DisplayUIChoice(string title, string cancel, string[] choices)
        {
            // The chosen caption, or the cancel caption, is passed on to ManageUserChoice.
            ManageUserChoice(await DisplayActionSheet(title, cancel, null, choices));
        }

        // display UI Message dialog box
        private async void DisplayUIMessage(string title, string message)
        {
            await DisplayAlert(title, message, "OK");
        }

        // display UI Message dialog box
        private async void DisplayUserConfirmRegenerate(string title, string message, string OK, string CANCEL)
        {
            // Regenerates only when the user presses the OK button.
            if (await DisplayAlert(title, message, OK, CANCEL))
            {
                // unico caso ove occorra una doppia conferma
                PushViewAndRegenerateFile();
            }
        }

        // evaluate the user choice
        private void ManageUserChoice(string action)
        {
            // ho azioni diverse a seconda che la firma sia stata eseguita o meno
            switch (ExchangeService.GetCurrentLanguage())
            {
                case "it-IT":
                    switch (action)
                    {
                        case "Apri il file":
                        case "Apri verbale":
                            PushViewAndOpenFile();
                            break;
                        case "Rigenera file":
                            PushViewAndRegenerateFile();
                            break;
                        case "Rigenera verbale":
                            // Regenerating a signed report needs this second confirmation;
                            // regenerating a plain file does not.
                            DisplayUserConfirmRegenerate("Attenzione! ", "Il verbale di sopralluogo è stato già firmato digitalmente. Sicuro di rigenerarlo? In caso affermativo il documento firmato verrà eliminato e si dovrà procedere nuovamente alla firma digitale. Azione irreversibile. Confermi?", "SI", "NO");
                            break;
                    }
                    break;
                case "en-US":
                    switch (action)
                    {
                        case "Open file":
                        case "Open inspection":
                            PushViewAndOpenFile();
                            break;
                        case "Recreate file":
                            PushViewAndRegenerateFile();
                            break;
                        case "Regenerate inspection":
                            DisplayUserConfirmRegenerate("Attention please!", "The inspection is already digitally signed. Are you sure to recreate it? If YES the document will be deleted and recreated. You need to sign it again. Cannot undo the action. Do you confirm?", "YES", "NO");
                            break;
                    }
                    break;
            }
        }

        private void PushViewAndOpenFile()
        {
            // Reuses the Verbale from the last ManageTapVerbale, switched to show the saved PDF
            // before it is pushed.
            verbaleItem.CustomViewAction = Verbale.VerbaleAction.RenderPDF;
            Navigation.PushAsync(verbaleItem, true);
        }

        private void PushViewAndRegenerateFile()
        {
            // Switches the same Verbale to generate mode so a new document replaces the existing
            // one.
            verbaleItem.CustomViewAction = Verbale.VerbaleAction.Generate;
            Navigation.PushAsync(verbaleItem, true);
        }
    }
}
