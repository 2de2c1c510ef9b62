/*
 * Exports the entries in the view model's ListaExport as a ZIP built from a JSONResult, and starts
 * only once, when the page first appears. Export picks a destination, then Export(path) runs
 * DoExport on a long-running background task. The fields DocToExport, PathToExport and
 * LastErrorAlert carry the input, the target and the outcome between the UI thread and that task.
 * On the Android save path, ExchangeService is given the serialized document and two callbacks,
 * and the result comes back later through AndroidResponseCreateSAF or CancelExport.
 */
using System;
using AppSopralluoghi.Models;
using AppSopralluoghi.Resx;
using AppSopralluoghi.Services;
using AppSopralluoghi.Statics;
using AppSopralluoghi.ViewModels;
using Plugin.DradeVo.FileHelper;
using Xamarin.Forms;
using Xamarin.Forms.PlatformConfiguration.iOSSpecific;
using Xamarin.Forms.Xaml;
using Consts = AppSopralluoghi.Statics.Consts;
using Xamarin.Forms.PlatformConfiguration;

namespace AppSopralluoghi.Pages
{
    [XamlCompilation(XamlCompilationOptions.Compile)]
    public partial class RootDetailEsportazione : ContentPage
    {
        /// <summary>
        /// Outcome of the last ZIP export: null, or an alert not in error, counts as success. It is
        /// written on the background task and read on the UI thread after the await.
        /// </summary>
        private ErrorAlert LastErrorAlert = null;
        private JSONResult DocToExport;
        private string PathToExport;
        /// <summary>
        /// Keeps Export from running again when OnAppearing fires a second time.
        /// </summary>
        private bool Init = false;

        private EsportazioneViewModel ViewModel;

        /// <summary>
        /// Called when an export ends, fails or is cancelled. In the share flow it fires from
        /// Export(path)'s finally block, before the file is shown.
        /// </summary>
        public Action OnSetFirstPage;

        public RootDetailEsportazione()
        {
            InitializeComponent();

            BindingContext = ViewModel = new EsportazioneViewModel();
            On<iOS>().SetUseSafeArea(true);
        }

        protected override void OnAppearing()
        {
            base.OnAppearing();

            if (!Init)
            {
                Init = true;
                Export();
            }
        }

        /// <summary>
        /// Android SAF result callback. An args value equal to MessageCreateFileSAFOK means
        /// success; any other value is shown in the alert as the error text.
        /// </summary>
        private async void AndroidResponseCreateSAF(string args)
        {
            if (!args.Equals(Consts.MessageCreateFileSAFOK))
            {
                await DisplayAlert(Localization.TitleWarningAlert, Localization.ErrorDuringJSONExport + ": " + args, Localization.ButtonWarningAlert);
            }
            else
            {
                await DisplayAlert(Localization.TitleWarningAlert, Localization.InformationAlertDocumentExported, Localization.ButtonInformationAlert);
            }

            ViewModel.ShowLoadingIndicator = false;
            OnSetFirstPage?.Invoke();
        }

        private async void Export()
        {
            var selectedAction = "";
            // With this assignment, the comparisons below take the share branch.
            selectedAction = Localization.ButtonShareDocument;

            DocToExport = new JSONResult(ViewModel.ListaExport);

            if (selectedAction == Localization.ButtonSaveToDevice)
            {
                if (Device.RuntimePlatform == "Android")
                {
                    // The callbacks and the serialized JSON are registered with ExchangeService
                    // before SaveStorageAccessFramework is called, so they are in place when the
                    // result is reported.
                    await System.Threading.Tasks.Task.Run(() =>
                    {
                        ExchangeService.SetCanceledResponseCreateSAF(CancelExport);
                        ExchangeService.SetResponseCreateSAF(AndroidResponseCreateSAF);
                        ExchangeService.SetDocument(JSONManager.JSONWriteToString(DocToExport));
                    });
                }

                StorageAccess fileAccess = DependencyService.Get<IOpenSaveHelper>().SaveStorageAccessFramework();

                // On iOS the ZIP is written here into the chosen directory, using
                // DocumentFileName, or the default name when that is null or empty.
                if ((Device.RuntimePlatform == "iOS") && (fileAccess != null))
                {
                    var fileName = (string.IsNullOrEmpty(ExchangeService.DocumentFileName)) ? Consts.DefaultExportFilename : ExchangeService.DocumentFileName;
                    await Export(CrossFileHelper.Current.GetDocumentFilePath(System.IO.Path.Combine(fileAccess.Directory, fileName)));
                    await DisplayAlert(Localization.TitleInformationAlert, Localization.InformationAlertDocumentExportedDeviceiOS, Localization.ButtonWarningAlert);
                }
            }
            else if (selectedAction == Localization.ButtonShareDocument)
            {
                await Export(CrossFileHelper.Current.GetDocumentFilePath(Consts.DefaultExportFilename));
                // Export(path) resets LastErrorAlert before DoExport runs, so a null value here
                // means no error was recorded.
                if ((LastErrorAlert == null) || (!LastErrorAlert.IsInError()))
                {
                    DependencyService.Get<IDocumentShare>().ShowDocumentFile(PathToExport);
                }
            }
            else
            {
                ViewModel.ShowLoadingIndicator = false;
                OnSetFirstPage?.Invoke();
            }
        }

        private async System.Threading.Tasks.Task Export(string path)
        {
            ViewModel.ShowLoadingIndicator = true;

            try
            {
                PathToExport = path;
                LastErrorAlert = null;

                var cts = new System.Threading.CancellationTokenSource();
                // DoExport ignores its state argument, and nothing cancels cts, so the task runs
                // to completion before the error check.
                await System.Threading.Tasks.Task.Factory.StartNew(DoExport, System.Threading.Tasks.TaskCreationOptions.LongRunning, cts.Token);

                if ((LastErrorAlert != null) && (LastErrorAlert.IsInError()))
                {
                    LastErrorAlert.DisplayErrorAlert(this);
                }
            }
            finally
            {
                // This runs even if the export or the alert throws, so the indicator is always
                // cleared.
                ViewModel.ShowLoadingIndicator = false;
                OnSetFirstPage?.Invoke();
            }
        }

        /// <summary>
        /// Property that returns a new lambda on each read, matching StartNew's
        /// Action&lt;object&gt; overload. The lambda reads its inputs from fields and stores the
        /// result in LastErrorAlert.
        /// </summary>
        private Action<object> DoExport
        {
            get
            {
                return o =>
                {
                    LastErrorAlert = null;

                    if (DocToExport != null)
                    {
                        LastErrorAlert = ZipManager.ExportDocumentoToZip(DocToExport, PathToExport);
                    }
                };
            }
        }

        /// <summary>
        /// Android SAF cancel callback. It only resets the loading indicator and goes back to the
        /// first page.
        /// </summary>
        private void CancelExport()
        {
            ViewModel.ShowLoadingIndicator = false;
            OnSetFirstPage?.Invoke();
        }
    }
}
