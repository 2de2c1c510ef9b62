/*
 * Android side of the save helper: it opens the Storage Access Framework's create-document picker
 * for Consts.FileMimeType. The suggested title is ExchangeService.DocumentFileName, or the default
 * export name when that is null or empty. The picker runs asynchronously, and the chosen location
 * arrives at the current activity under the file-helper request code.
 */
using Android.Content;
using Android.OS;
using AppSopralluoghi.Droid.Services;
using AppSopralluoghi.Services;
using AppSopralluoghi.Statics;
using Plugin.CurrentActivity;
using Xamarin.Forms;

[assembly: Dependency(typeof(OpenSaveHelper))]
namespace AppSopralluoghi.Droid.Services
{
    public class OpenSaveHelper : IOpenSaveHelper
    {
        public StorageAccess SaveStorageAccessFramework() {
            var createIntent = new Intent(Intent.ActionCreateDocument);
            createIntent.AddCategory(Intent.CategoryOpenable);
            createIntent.SetType(Consts.FileMimeType);
            if (string.IsNullOrEmpty(ExchangeService.DocumentFileName))
            {
                createIntent.PutExtra(Intent.ExtraTitle, Consts.DefaultExportFilename);
            }
            else
            {
                createIntent.PutExtra(Intent.ExtraTitle, ExchangeService.DocumentFileName);
            }
            CrossCurrentActivity.Current.Activity.StartActivityForResult(createIntent, Plugin.DradeVo.FileHelper.Consts.MessageCreateFileSAFRequestCode);
            // The result is not available yet when the picker opens, so the method always returns
            // null.
            return null;
        }

    }
}
