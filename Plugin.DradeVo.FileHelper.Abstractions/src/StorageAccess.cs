/*
 * Plain data holder pairing a directory string with a list of strings.
 */
using System.Collections.Generic;

namespace Plugin.DradeVo.FileHelper.Abstractions
{
    public class StorageAccess
    {
        public string Directory { get; set; }
        /// <summary>
        /// Null until assigned, because no list is created here.
        /// </summary>
        public List<string> FileList { get; set; }
    }
}
