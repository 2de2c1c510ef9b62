/*
 * Contract with one method, SaveStorageAccessFramework, which returns a StorageAccess value.
 */
using Xamarin.Forms;

namespace AppSopralluoghi.Services
{
    public interface IOpenSaveHelper
    {
        StorageAccess SaveStorageAccessFramework();
    }
}
