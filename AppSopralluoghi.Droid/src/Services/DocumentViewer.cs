/*
 * Android document service, reached through the Xamarin.Forms dependency service. It can share a
 * file via a send intent, or open a document in an external viewer after copying it to the
 * external storage root. It can also check whether a separate signing app's PDF reader activity is
 * installed, and start that activity on a copied file. Shared or opened files are exposed through
 * the same FileProvider authority, and activities started for a result report back to the current
 * activity.
 */
using System;
using System.Linq;
using Android.App;
using Android.Content;
using Android.Content.PM;
using Android.Net;
using Android.OS;
using Android.Support.V4.Content;
using AppSopralluoghi.Droid.Services;
using AppSopralluoghi.Services;
using AppSopralluoghi.Statics;
using Java.IO;
using Plugin.CurrentActivity;
using Xamarin.Forms;


[assembly: Dependency(typeof(DocumentViewer))]
namespace AppSopralluoghi.Droid.Services
{
    public class DocumentViewer : IDocumentShare
    {

        public void ShowDocumentFile(string filepath)
        {
            // A send intent lets the user pick any app that accepts the MIME type in
            // Consts.FileMimeType.
            var shareIntent = new Intent(Intent.ActionSend);
            shareIntent.SetType(Consts.FileMimeType);

            var file = new Java.IO.File(filepath);
            // The second argument false makes the file readable by everyone, not only its owner.
            file.SetReadable(true, false);

            // GetUriForFile throws if the authority does not match a declared FileProvider or the
            // file lies outside its configured paths.
            var uriFromFile = FileProvider.GetUriForFile(CrossCurrentActivity.Current.Activity, "com.quatevio.apptermo.fileprovider", file);
            shareIntent.PutExtra(Intent.ExtraStream, uriFromFile);

            CrossCurrentActivity.Current.Activity.StartActivityForResult(shareIntent, 0);
        }


        /// <summary>
        /// Copies the file to the external storage root, then opens it with ActionView. Any
        /// failure, including a missing file, shows a toast instead of reaching the caller.
        /// </summary>
        public void OpenPdfDocumentWithExternalApp(string fileToOpen)
        {
            Context context = Android.App.Application.Context;
            try
            {
                var fileBytes = System.IO.File.ReadAllBytes(fileToOpen);
                var extStorageState = Android.OS.Environment.ExternalStorageState;
                var mime = "";
                var ext = System.IO.Path.GetExtension(fileToOpen);

                switch (ext.ToLower())
                {
                    case ".doc":
                    case ".docx":
                        mime = "application/msword";
                        break;
                    case ".pdf":
                        mime = "application/pdf";
                        break;
                    case ".xls":
                    case ".xlsx":
                        mime = "application/vnd.ms-excel";
                        break;
                    case ".jpg":
                    case ".jpeg":
                    case ".png":
                        mime = "image/jpeg";
                        break;
                    default:
                        mime = "*/*";
                        break;
                }

                var documentFilename = System.IO.Path.GetFileName(fileToOpen);
                // The copy keeps the original file name, so an earlier copy with the same name is
                // overwritten.
                var localFilename = Android.OS.Environment.ExternalStorageDirectory.Path + "/" + documentFilename;
                // Not a temporary file: the viewer reads it after this app has paused, when the
                // menu page's cleanup would already have removed it.
                System.IO.File.WriteAllBytes(localFilename, fileBytes);
                var uridoc = FileProvider.GetUriForFile(
                    context,
                    "com.quatevio.apptermo.fileprovider",
                    new Java.IO.File(localFilename));

                Intent intent = new Intent(Intent.ActionView);
                intent.SetDataAndType(uridoc, mime);
                // Without the read-grant flag the viewer could not open the content URI. NewTask
                // is required because the intent starts from the application context rather than
                // an activity.
                intent.AddFlags(ActivityFlags.GrantReadUriPermission);
                intent.AddFlags(ActivityFlags.NoHistory);
                intent.AddFlags(ActivityFlags.NewTask);
                
                context.StartActivity(intent);
            }
            catch (System.Exception e)
            {
                var message = "Error on open document: " + e.Message;
                Android.Widget.Toast.MakeText(context, message, Android.Widget.ToastLength.Long).Show();
            }
        }

        /// <summary>
        /// Builds an explicit intent for the signing app's reader activity and returns true when
        /// the package manager finds at least one matching activity. Any exception is printed and
        /// treated as "not available".
        /// </summary>
        public bool CanSignWithAppFirmaCerta()
        {
            try
            {
                Intent intent = new Intent();
                intent.SetComponent(new ComponentName("com.quatevio.appfirmagrafocerta", "com.quatevio.appfirmagrafocerta.activities.PDFReaderActivity"));
                var packageManager = Android.App.Application.Context.PackageManager;
                var activities = packageManager.QueryIntentActivities(intent, PackageInfoFlags.Activities);
                return activities.Count() > 0;
            } catch (System.Exception e)
            {
                System.Console.WriteLine(e.Message);
                return false;
            }
        }

        /// <summary>
        /// Copies the document to the external storage root, records that path in ExchangeService,
        /// then starts the signing activity for a result. Failures show a toast instead of reaching
        /// the caller.
        /// </summary>
        public void SignDocumentWithFirmaGrafoCerta(string fileToSign)
        {
            Context context = Android.App.Application.Context;
            try
            {
                Intent intent = new Intent();
                intent.SetComponent(new ComponentName("com.quatevio.appfirmagrafocerta", "com.quatevio.appfirmagrafocerta.activities.PDFReaderActivity"));

                var documentFilename = System.IO.Path.GetFileName(fileToSign);
                var fileBytes = System.IO.File.ReadAllBytes(fileToSign);
                var localSignFilename = Android.OS.Environment.ExternalStorageDirectory.Path + "/" + documentFilename;
                System.IO.File.WriteAllBytes(localSignFilename, fileBytes);
                Java.IO.File file = new Java.IO.File(localSignFilename);
                file.SetReadable(true);
                Android.Net.Uri uri = Android.Net.Uri.FromFile(file);
                // The path is recorded before the activity starts, so it is already set whenever
                // the result comes back.
                ExchangeService.SetDocumentSignedFilepath(localSignFilename);

                // The extra carries a plain filesystem path, not a content URI.
                // Uri.FromFile(...).Path is just the local path written above.
                intent.PutExtra("pdf", uri.Path);

                CrossCurrentActivity.Current.Activity.StartActivityForResult(intent, Plugin.DradeVo.FileHelper.Consts.MessageSignDocumentWithFirmaGrafocerta);
            }
            catch (System.Exception e)
            {
                var message = "Error on signature process: " + e.Message;
                Android.Widget.Toast.MakeText(context, message, Android.Widget.ToastLength.Long).Show();
            }
        }


    }
}
