/*
 * Gives callers one shared IMedia through Current, which is built lazily by the factory method on
 * first access. If the lazy value comes back null, Current throws the NotImplementedException from
 * the helper below.
 */
using Plugin.DradeVo.Media.Abstractions;
using System;

namespace Plugin.DradeVo.Media
{
    /// <summary>
    /// Cross platform Media implemenations
    /// </summary>
    public class CrossMedia
    {
        /// <summary>
        /// PublicationOnly lets racing first callers each run the factory, but only one result is
        /// stored. A thrown exception is not cached, so a later access retries.
        /// </summary>
        static Lazy<IMedia> Implementation = new Lazy<IMedia>(() => CreateDradeVoMedia(), System.Threading.LazyThreadSafetyMode.PublicationOnly);

        /// <summary>
        /// Current implementation to use
        /// </summary>
        public static IMedia Current
        {
            get
            {
                var ret = Implementation.Value;
                if (ret == null)
                {
                    throw NotImplementedInReferenceAssembly();
                }
                return ret;
            }
        }

        private static IMedia CreateDradeVoMedia()
        {
            return new MediaImplementation();
        }

        /// <summary>
        /// Returns the exception rather than throwing it, so call sites write throw themselves.
        /// </summary>
        internal static Exception NotImplementedInReferenceAssembly()
        {
            return new NotImplementedException("This functionality is not implemented in the portable version of this assembly.  You should reference the NuGet package from your main application project in order to reference the platform-specific implementation.");
        }
    }
}
