using System;

namespace Plugin.DradeVo.Utils.Abstractions
{
    /// <summary>
    /// Interface for DradeVo.Utils
    /// </summary>
    public interface IUtils
    {
        int GetDeviceScreenHeight();

        int GetDeviceScreenWidth();

        /// <summary>
        /// Opens the app with the given bundle id, or its store page when it is not installed.
        /// </summary>
        void OpenExternalApp(string appBundleId, string appUrl);
    }
}
