using System;

namespace Plugin.DradeVo.Media.Abstractions
{
    /// <summary>
    /// Interface for DradeVo.Media
    /// </summary>
    public interface IMedia
    {
        /// <summary>
        /// Scales the image to the given height, crops it to the given width, writes the JPEG to path and returns its bytes.
        /// </summary>
        byte[] ResizeAndSaveImage(byte[] imageData, float width, float height, string path);

        /// <summary>
        /// Returns the file's bytes as a Base64 string.
        /// </summary>
        string ImageToBase64(string imageSource);
    }
}
