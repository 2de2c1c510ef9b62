/*
 * Android implementation of IFileHelper. The path methods build full paths under the app's
 * personal folder or the external storage root. The "data" and "Images" subfolders are created on
 * demand. The other methods wrap System.IO.File. CopyFile reports failure as a message string, and
 * ReadTextFile returns "" for a missing file. The remaining methods let exceptions propagate.
 */
using Android.OS;
using Plugin.DradeVo.FileHelper.Abstractions;
using System;
using System.IO;

namespace Plugin.DradeVo.FileHelper
{
    /// <summary>
    /// Implementation for FileHelper
    /// </summary>
    public class FileHelperImplementation : IFileHelper
    {
        /// <summary>
        /// Example: "a.db" becomes "&lt;personal&gt;/data/a.db", and the data folder is created
        /// first if it is absent.
        /// </summary>
        public string CheckAndCreateDataPath(string filedata)
        {
            string directoryData = Path.Combine(GetLocalFilePath(), Consts.DataDirectory);
            if (!Directory.Exists(directoryData))
            {
                Directory.CreateDirectory(directoryData);
            }

            return Path.Combine(directoryData, filedata);
        }

        /// <summary>
        /// Unlike the data and image helpers, this creates no directory.
        /// </summary>
        public string GetLocalFilePath(string filename)
        {
            return Path.Combine(GetLocalFilePath(), filename);
        }

        public string GetLocalFilePath()
        {
            // On Xamarin.Android, SpecialFolder.Personal resolves to the app's internal files
            // directory.
            return System.Environment.GetFolderPath(System.Environment.SpecialFolder.Personal);
        }

        public string GetLocalImageFilePath(string filename)
        {
            var path = Path.Combine(GetLocalFilePath(), Consts.ImageDirectory);
            if (!Directory.Exists(path))
            {
                Directory.CreateDirectory(path);
            }

            return Path.Combine(path, filename);
        }

        public string GetDocumentFilePath(string filename)
        {
#pragma warning disable CS0618 // Type or member is obsolete
            return Path.Combine(Android.OS.Environment.ExternalStorageDirectory.Path, filename);
#pragma warning restore CS0618 // Type or member is obsolete
        }

        public string CopyFile(string SourceFile, string DestFile)
        {
            try
            {
                // Without the overwrite flag, an existing DestFile makes File.Copy throw. That
                // exception is caught like any other.
                File.Copy(SourceFile, DestFile);
                // An empty string means success. Any other value is the exception message.
                return "";
            }
            catch (Exception e)
            {
                return e.Message;
            }
        }

        public void DeleteIfExists(string path)
        {
            if (FileExists(path))
            {
                File.Delete(path);
            }
        }

        public bool FileExists(string path)
        {
            return File.Exists(path);
        }

        public string ReadTextFile(string filename)
        {
            // A missing file and an empty file both yield "".
            if (!FileExists(filename))
                return "";

            // ReadAllText detects the encoding from a byte-order mark and falls back to UTF-8.
            return File.ReadAllText(filename);
        }

        public void WriteFile(string filename, byte[] content) {
          // Replaces any existing file.
          File.WriteAllBytes(filename, content);
        }

        public void WriteTextFile(string filename, string content)
        {
            File.WriteAllText(filename, content);
        }

        public Stream CreateFile(string filename) {
          // An existing file is truncated. The caller owns the returned stream and must dispose
          // it.
          return File.Create(filename);
        }

        public byte[] ReadByteFile(string filename) {
          // Throws on a missing file, unlike ReadTextFile.
          return File.ReadAllBytes(filename);
        }
    }
}
