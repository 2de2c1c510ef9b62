/*
 * Hosts the Xamarin.Forms app as the launcher activity and accepts PDFs shared to it through SEND
 * intents. OnCreate initialises Forms and its plugins, lets EditQuoteImmagine drive screen
 * orientation through MessagingCenter, loads App and then reads any shared PDF into
 * ExchangeService. OnPostCreate starts the permission request and reads the intent a second time.
 * OnActivityResult hands the results of started activities back to ExchangeService: a file created
 * through the Storage Access Framework receives the document as a zip, and a signing result sets
 * the signed flag or clears the process document ID.
 */
using Android.App;
using Android.Content;
using Android.OS;
using Android.Support.V4.Content;
using System.Collections.Generic;

using Android.Widget;
using Plugin.Permissions;
using Plugin.Permissions.Abstractions;
using Android.Graphics;
using Android.Provider;
using System.Linq;
using Android.Views;
using Android.Media;
using Xamarin.Forms;
using static Plugin.DradeVo.FileHelper.Consts;
using System.IO;
using System;
using AppSopralluoghi.Services;
using AppSopralluoghi.Pages.Sopralluoghi;
using static AppSopralluoghi.Statics.Consts;
using AppSopralluoghi.Statics;
using AppSopralluoghi.Models;

namespace AppSopralluoghi.Droid
{
    [Activity(Label = "App Termo", Icon = "@drawable/icon", Theme = "@style/Theme.Splash", MainLauncher = true,  ConfigurationChanges = Android.Content.PM.ConfigChanges.Orientation | Android.Content.PM.ConfigChanges.ScreenSize)]
    [IntentFilterAttribute(new[] { "android.intent.action.SEND" }, Categories = new[] { "android.intent.category.DEFAULT" }, DataMimeType = "application/pdf")]

    public class MainActivity : Xamarin.Forms.Platform.Android.FormsAppCompatActivity
    {
        // Set only once location, storage and camera all report granted; the polling loop in
        // RequestPermissions runs until it becomes true.
        bool _isPermissionGranted;
        // Created in OnCreate; ManageReceiveFileFromIntent creates and loads one only while this
        // is still null, so App is loaded once per activity instance.
        App appTermo;

        protected override void OnCreate(Bundle bundle)
        {
            try
            {
                base.OnCreate(bundle);

                TabLayoutResource = Resource.Layout.Tabbar;
                ToolbarResource = Resource.Layout.Toolbar;
                
                // Replaces the splash theme named in the Activity attribute with the main theme
                // once startup begins.
                SetTheme(Resource.Style.MainTheme);

                global::Xamarin.Forms.Forms.Init(this, bundle);
                PdfSharp.Xamarin.Forms.Droid.Platform.Init();
                Rg.Plugins.Popup.Popup.Init(this, bundle);

                global::Xamarin.FormsMaps.Init(this, bundle);

                // Density is the dp-to-pixel factor, for example 2.0 on an xhdpi screen, shared
                // with Forms code through StaticUtils.
                StaticUtils.UIScale = Resources.DisplayMetrics.Density;

                Window.AddFlags(WindowManagerFlags.DrawsSystemBarBackgrounds);

                Android.Graphics.Color flatColor = new Android.Graphics.Color(ContextCompat.GetColor(this, Resource.Color.colorPrimaryDark));
                Window.SetStatusBarColor(flatColor);

                // Unspecified lets the system rotate freely again, undoing a landscape or portrait
                // lock set by the two subscriptions below.
                MessagingCenter.Subscribe<EditQuoteImmagine>(this, MessAllowBothOrientation, (sender) =>
                {
                    RequestedOrientation = Android.Content.PM.ScreenOrientation.Unspecified;
                });

                MessagingCenter.Subscribe<EditQuoteImmagine>(this, MessFixLandscape, (sender) =>
                {
                    RequestedOrientation = Android.Content.PM.ScreenOrientation.Landscape;
                });

                MessagingCenter.Subscribe<EditQuoteImmagine>(this, MessFixPortrait, (sender) =>
                {
                    RequestedOrientation = Android.Content.PM.ScreenOrientation.Portrait;
                });


                appTermo = new App();

                // Registers this activity before the app loads, so plugins that rely on
                // CrossCurrentActivity can find it.
                Plugin.CurrentActivity.CrossCurrentActivity.Current.Activity = this;
                LoadApplication(appTermo);

                ManageReceiveFileFromIntent();

            }
            catch (Exception ex)
            {
                // A startup failure is only written to the console and the activity stays open.
                System.Console.WriteLine(ex.Message);
            }
        }

        protected override void OnPostCreate(Bundle savedInstanceState)
        {
            base.OnPostCreate(savedInstanceState);

            // RequestPermissions is async void, so it returns at its first await and OnPostCreate
            // does not wait for the outcome.
            RequestPermissions();

            //Questa chiamata viene effettuata anche qui perchè se l'app è killed il Post Create è la chiamata che avviene dopo on create 
            ManageReceiveFileFromIntent();
        }

        private void ManageReceiveFileFromIntent()
        {
            try
            {
                // Only SEND intents, which the intent filter limits to application/pdf, are
                // handled; any other launch leaves ExchangeService untouched.
                if (Intent.Action == Intent.ActionSend)
                {
                    // Only the first shared item is read, and the whole stream is buffered in
                    // memory before being passed on as a byte array.
                    var input = Intent.ClipData.GetItemAt(0);
                    Stream readStream = ContentResolver.OpenInputStream(input.Uri);
                    MemoryStream ms = new MemoryStream();
                    readStream.CopyTo(ms);
                    ExchangeService.SetImportExternalPDFFile(true, ms.ToArray());


                    // Covers the case where OnCreate failed before creating App, so the imported
                    // file still has an app to handle it.
                    if (appTermo == null)
                    {
                        appTermo = new App();
                        LoadApplication(appTermo);
                    }

                }
            }
            catch (Exception ex)
            {
                // Any failure ends the import without notice; the text merges the outer and inner
                // exception messages.
                var mess = ex.Message;

                if (ex.InnerException != null)
                    mess += "," + ex.InnerException.Message;
            }
        }

        // Requests only the missing permissions: if only the camera is not granted, the request
        // array holds just Camera. A single denial shows a toast and closes the task.
        async void RequestPermissions()
        {
            var locationPermission = await CrossPermissions.Current.CheckPermissionStatusAsync(Permission.Location);
            var storagePermission = await CrossPermissions.Current.CheckPermissionStatusAsync(Permission.Storage);
            var cameraPermission = await CrossPermissions.Current.CheckPermissionStatusAsync(Permission.Camera);

            if (locationPermission == PermissionStatus.Granted && storagePermission == PermissionStatus.Granted && cameraPermission == PermissionStatus.Granted)
            {
                _isPermissionGranted = true;
            }
            else
            {
                var permissionsNeeded = new List<Permission>();

                if (locationPermission != PermissionStatus.Granted)
                    permissionsNeeded.Add(Permission.Location);

                if (storagePermission != PermissionStatus.Granted)
                    permissionsNeeded.Add(Permission.Storage);

                if (cameraPermission != PermissionStatus.Granted)
                    permissionsNeeded.Add(Permission.Camera);

                var permissions = await CrossPermissions.Current.RequestPermissionsAsync(permissionsNeeded.ToArray());
                
                foreach (var permission in permissions)
                {
                    if (permission.Value != PermissionStatus.Granted)
                    {
                        // Notify user permission was denied
                        Toast.MakeText(this, "Permissions are needed to continue", ToastLength.Short).Show();
                        // Finishes the activity and also removes its task from the recent apps
                        // list.
                        this.FinishAndRemoveTask();
                        return;
                    }
                }            

                // Reached only when every requested permission came back granted; re-checks all
                // three statuses until each reports granted.
                while (!_isPermissionGranted)
                {
                    var locationPermission2 = await CrossPermissions.Current.CheckPermissionStatusAsync(Permission.Location);
                    var storagePermission2 = await CrossPermissions.Current.CheckPermissionStatusAsync(Permission.Storage);
                    var cameraPermission2 = await CrossPermissions.Current.CheckPermissionStatusAsync(Permission.Camera);

                    if (locationPermission2 == PermissionStatus.Granted && storagePermission2 == PermissionStatus.Granted && cameraPermission2 == PermissionStatus.Granted)
                    {
                        _isPermissionGranted = true;
                    }
                }
            }
        }

        protected override void OnActivityResult(int requestCode, Result resultCode, Intent data)
        {
            // Requires MainPage to be a MasterDetailPage whose Detail is a NavigationPage.
            Page currentPage = ((Xamarin.Forms.Application.Current.MainPage as MasterDetailPage).Detail as NavigationPage).CurrentPage;

            if (resultCode == Result.Ok)
            {
                // For this request the returned intent carries the Uri of the file the user chose;
                // the outcome string goes to ExchangeService.
                if (requestCode == MessageCreateFileSAFRequestCode)
                {
                    string res = SaveFileToURI(data);
                    ExchangeService.ExecuteResponseCreateSAF(res);
                }
                else if(requestCode == MessageSignDocumentWithFirmaGrafocerta)
                {
                    var result = data.Extras;
                    // A count of 0 means nothing was signed; a count of 2 gives isDocumentSigned
                    // true.
                    int modifiedDataCount = result.GetInt("signature_signed_field_count");
                    bool isDocumentSigned = modifiedDataCount > 0;

                    ExchangeService.SetDocumentSigned(isDocumentSigned);
                    // Nothing signed comes back, so a later shared PDF is not taken for it.
                    if (!isDocumentSigned) ExchangeService.SetProcessDocumentID(0);
                }
            }
            else if (resultCode == Result.Canceled)
            {
                // The process ID is cleared only for signing requests, while
                // CanceledResponseCreateSAF runs for every canceled request, whatever its code.
                if (requestCode == MessageSignDocumentWithFirmaGrafocerta) ExchangeService.SetProcessDocumentID(0);
                ExchangeService.CanceledResponseCreateSAF();
            }
        }

        // Writes the document from ExchangeService.GetDocument, parsed from JSON into a
        // JSONResult, as a zip to the chosen Uri. It returns MessageCreateFileSAFOK on success or
        // the exception message, so the caller tells the two apart by comparing with that
        // constant.
        private string SaveFileToURI(Intent data)
        {
            try
            {
                Stream outputStream = ContentResolver.OpenOutputStream(data.Data);
                var jsonDocumento = ExchangeService.GetDocument();
                var doc = JSONManager.JSONRead<JSONResult>(jsonDocumento);

                ZipManager.ExportDocumentoToZip(doc, outputStream);

                return MessageCreateFileSAFOK;
            }
            catch (Exception ex)
            {
                return ex.Message;
            }
            
        }
    }
}
