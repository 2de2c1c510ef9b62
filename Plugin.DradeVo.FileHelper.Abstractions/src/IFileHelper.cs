using System.IO;

namespace Plugin.DradeVo.FileHelper.Abstractions
{
    /// <summary>
    /// Cross platform interface for file helpers
    /// </summary>
    public interface IFileHelper
    {
        /// <summary>
        /// Check and create data path. If your file being external check for permissions via Android.Support.V4.Content.ContextCompat.CheckSelfPermission
        /// </summary>
        /// <param name="filedata">Filedata.</param>
        string CheckAndCreateDataPath(string filedata);
        /// <summary>
        /// Gets the local file path.
        /// </summary>
        /// <returns>The local file path.</returns>
        /// <param name="filename">Filename.</param>
        string GetLocalFilePath(string filename);

        /// <summary>
        /// Gets the local file path.
        /// </summary>
        /// <returns>The local file path.</returns>
        string GetLocalFilePath();
        /// <summary>
        /// Unlike GetLocalFilePath, this names the image location, so the returned path may sit in
        /// a different folder even for the same filename. The shared contract fixes no folder; each
        /// platform decides it. Whether the directory is created first is not stated here, so
        /// callers that write should not assume it exists. Returns a path string only and opens no
        /// file. An empty or null filename is passed through to the platform as given, and its
        /// result is not defined by this interface, which states no check for either case.
        /// </summary>
        string GetLocalImageFilePath(string filename);

        /// <summary>
        /// Gets the document file path.
        /// </summary>
        /// <returns>The document file path.</returns>
        /// <param name="filename">Folder location</param>
        string GetDocumentFilePath(string filename);
        /// <summary>
        /// Copy the file
        /// </summary>
        string CopyFile(string SourceFile, string DestFile);
        /// <summary>
        /// Deletes file if it exists.
        /// </summary>
        void DeleteIfExists(string path);
        /// <summary>
        /// Check if file exists
        /// </summary>
        /// <returns>The exists.</returns>
        /// <param name="path">Path.</param>
        bool FileExists(string path);

        /// <summary>
        /// Read text file.
        /// </summary>
        /// <returns>The file.</returns>
        /// <param name="filename">Filename.</param>
        string ReadTextFile(string filename);

        /// <summary>
        /// Write the specified file content.
        /// </summary>
        /// <param name="filename">Filename.</param>
        /// <param name="content">Content.</param>
        void WriteFile(string filename, byte[] content);

        /// <summary>
        /// Write the specified file content.
        /// </summary>
        /// <param name="filename">Filename.</param>
        /// <param name="content">Content.</param>
        void WriteTextFile(string filename, string content);

        /// <summary>
        /// Create a file and return a stream to it.
        /// </summary>
        /// <returns>The create.</returns>
        /// <param name="filename">Filename.</param>
        Stream CreateFile(string filename);

        /// <summary>
        /// Reads a file and returns its bytes
        /// </summary>
        /// <param name="filename">Filename.</param>
		byte[] ReadByteFile(string filename);
    }
}
