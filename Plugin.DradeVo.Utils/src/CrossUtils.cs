/*
 * Supplies one shared IUtils instance, created lazily by CreateDradeVoUtils on the first read of
 * Current. It also offers static helpers that map each member of TypeMenuIdQuatevioApp to a fixed
 * package identifier and a store page address. Current rejects a null instance with the
 * NotImplementedException built by NotImplementedInReferenceAssembly. Neither helper touches the
 * shared instance, so they can be called before Current is ever read.
 */
using System;
using Plugin.DradeVo.Utils.Abstractions;

namespace Plugin.DradeVo.Utils
{
    /// <summary>
    /// Cross utils implementation
    /// </summary>
    public class CrossUtils
    {
        /// <summary>
        /// PublicationOnly lets racing threads each run the factory, but only the first stored
        /// result is kept and handed to all; a factory exception is not cached, so a later read
        /// retries.
        /// </summary>
        static Lazy<IUtils> Implementation = new Lazy<IUtils>(() => CreateDradeVoUtils(), System.Threading.LazyThreadSafetyMode.PublicationOnly);

        /// <summary>
        /// Tipi di menuid per le app collegate
        /// </summary>
        public enum TypeMenuIdQuatevioApp
        {
            Sicurezzacantieri = 0,
            Termo = 1,
            Librettomisure = 2,

        }


        /// <summary>
        /// Current implementation for Xam.Plugins.XXXX
        /// </summary>
        public static IUtils Current
        {
            get
            {
                // The first read runs the factory, and every later read returns that same stored
                // instance.
                var ret = Implementation.Value;
                if (ret == null)
                {
                    throw NotImplementedInReferenceAssembly();
                }
                return ret;
            }
        }

        static IUtils CreateDradeVoUtils()
        {
            return new UtilsImplementation();

        }

        internal static Exception NotImplementedInReferenceAssembly()
        {
            return new NotImplementedException("This functionality is not implemented in the portable version of this assembly.  You should reference the NuGet package from your main application project in order to reference the platform-specific implementation.");
        }

        #region Helper

        /// <summary>
        /// Return the id of related app bundleid
        /// </summary>
        /// <param name="menuid"></param>
        /// <returns></returns>
        public static string GetBundleId(TypeMenuIdQuatevioApp menuid)
        {
            // A cast value outside 0 to 2, such as (TypeMenuIdQuatevioApp)5, matches no case and
            // falls to default, giving an empty string.
            switch (menuid)
            {
                case TypeMenuIdQuatevioApp.Sicurezzacantieri:
                    return "com.quatevio.appsicurezzacantieri";

                case TypeMenuIdQuatevioApp.Termo:
                    return "com.quatevio.apptermo";

                case TypeMenuIdQuatevioApp.Librettomisure:
                    return "com.quatevio.applibrettomisure";
                default:
                    return "";
            }
        }

        /// <summary>
        /// Return the store link of related app
        /// </summary>
        /// <param name="menuid"></param>
        /// <returns></returns>
        public static string GetStoreLink(TypeMenuIdQuatevioApp menuid)
        {
            // Uses the same mapping as GetBundleId, but returns store addresses, and unknown
            // values likewise give an empty string.
            switch (menuid)
            {
                case TypeMenuIdQuatevioApp.Sicurezzacantieri:
                    return "https://itunes.apple.com/it/app/app-sicurezza-cantieri/id463291238?mt=8";

                case TypeMenuIdQuatevioApp.Termo:
                    return "https://itunes.apple.com/us/app/app-termo/id1291831085?l=it&ls=1&mt=8";

                case TypeMenuIdQuatevioApp.Librettomisure:
                    return "https://itunes.apple.com/us/app/librettomisure/id1225950523?l=it&ls=1&mt=8";
                default:
                    return "";
            }
        }



        #endregion

    }


}
