// Stand-ins of the Android side of the packages MainActivity starts: Plugin.Permissions (statuses from the
// device's settings, granted on request unless the device refuses them), Plugin.CurrentActivity, and the Init
// calls of Rg.Plugins.Popup (nothing to set up here) and PdfSharp.Xamarin.Forms (the fonts of PdfSharpCore).
using System.Collections.Generic;
using System.Linq;
using System.Threading.Tasks;
using Android.App;
using Android.Content;
using Android.OS;
using Plugin.Permissions.Abstractions;

namespace Plugin.Permissions.Abstractions
{
    public enum Permission { Unknown, Calendar, Camera, Contacts, Location, Microphone, Phone, Photos, Reminders, Sensors, Sms, Storage }

    public enum PermissionStatus { Denied, Disabled, Granted, Restricted, Unknown }

    public interface IPermissions
    {
        Task<PermissionStatus> CheckPermissionStatusAsync(Permission permission);
        Task<Dictionary<Permission, PermissionStatus>> RequestPermissionsAsync(params Permission[] permissions);
    }
}

namespace Plugin.Permissions
{
    public static class CrossPermissions
    {
        public static IPermissions Current { get; } = new PermissionsImplementation();
    }

    public class PermissionsImplementation : IPermissions
    {
        readonly HashSet<Permission> _granted = new HashSet<Permission>();

        public async Task<PermissionStatus> CheckPermissionStatusAsync(Permission permission)
        {
            await Task.Yield();
            return _granted.Contains(permission) ? PermissionStatus.Granted : PermissionStatus.Denied;
        }

        public async Task<Dictionary<Permission, PermissionStatus>> RequestPermissionsAsync(params Permission[] permissions)
        {
            await Task.Yield();
            foreach (var permission in permissions.Where(p => !Tablet.RefusedPermissions.Contains(p.ToString())))
                _granted.Add(permission);
            return permissions.ToDictionary(p => p, p => _granted.Contains(p) ? PermissionStatus.Granted : PermissionStatus.Denied);
        }
    }
}

namespace Plugin.CurrentActivity
{
    public interface ICurrentActivity
    {
        Activity Activity { get; set; }
    }

    public static class CrossCurrentActivity
    {
        public static ICurrentActivity Current { get; } = new CurrentActivityImplementation();

        class CurrentActivityImplementation : ICurrentActivity
        {
            public Activity Activity { get; set; }
        }
    }
}

namespace Rg.Plugins.Popup
{
    public static class Popup
    {
        public static void Init(Context context, Bundle bundle) { }
    }
}

namespace PdfSharp.Xamarin.Forms.Droid
{
    public static class Platform
    {
        /// <summary>PdfSharpCore draws with the system's DejaVu fonts, from before the app first measures text.</summary>
        public static void Init() => global::PdfSharp.Xamarin.Forms.DejaVuFontResolver.Install();
    }
}
