/*
 * Shared constants for the plugin. The two directory names are the subfolders that
 * FileHelperImplementation builds under the app's local folder. The message names and integer
 * request codes are defined here for callers to use. The remaining members give the exception
 * thrown when no platform implementation is available and the encoding for text files.
 */
using System;
using System.Text;

namespace Plugin.DradeVo.FileHelper
{
    public static class Consts
    {
        public static readonly string DataDirectory = "data";
        public static readonly string ImageDirectory = "Images";

        public static readonly string MessagePickFileSAF = "PickFileFromSAF";
        public static readonly int MessagePickFileSAFRequestCode = 1;
        public static readonly string MessageCreateFileSAF = "CreateFileFromSAF";
        public static readonly int MessageCreateFileSAFRequestCode = 2;
        public static readonly string MessagePickFileExternal = "PickFileFromExternal";

        public static readonly int MessageShareExportedFileRequestCode = 3;
        public static readonly string MessageShareExportedFile = "ShareExportedFile";

        public static readonly int MessageSignDocumentWithFirmaGrafocerta = 55000;

        /// <summary>
        /// Returns the exception rather than throwing it, so callers write "throw
        /// Consts.NotImplementedInReferenceAssembly()".
        /// </summary>
        public static Exception NotImplementedInReferenceAssembly()
        {
            return
                new NotImplementedException(
                    "This functionality is not implemented in the portable version of this assembly.  You should reference the NuGet package from your main application project in order to reference the platform-specific implementation.");
        }

        /// <summary>
        /// Looks the encoding up by name on each call. ReadTextFile and WriteTextFile do not use
        /// it.
        /// </summary>
        public static Encoding GetTextFileEncoding() {
            return Encoding.GetEncoding("UTF-8");
        }
    }
}
