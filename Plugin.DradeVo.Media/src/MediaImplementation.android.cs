using System;
using System.IO;
using System.Threading.Tasks;
using Android.Content;
using Android.Provider;
using Android.Graphics;
using Android.Runtime;
using Plugin.DradeVo.Media.Abstractions;
using TaskScheduler = System.Threading.Tasks.TaskScheduler;

namespace Plugin.DradeVo.Media
{
    /// <summary>
    /// Android Implementation for Media Plugin
    /// </summary>
    public class MediaImplementation : IMedia
    {

        [Obsolete]
        public byte[] ResizeAndSaveImage(byte[] imageData, float width, float height,string path)
        {
            var options = new BitmapFactory.Options { InPurgeable = true };
            var bitmap = BitmapFactory.DecodeByteArray(imageData, 0, imageData.Length, options);
            var originalHeight = bitmap.Height;
            var originalWidth = bitmap.Width;
            // Width after scaling to the target height, keeping aspect: 4000x3000 at height 600
            // gives 3000/600 = 5, so 800.
            float scaledWidth = originalWidth / (originalHeight / height);
            var croppingOffset = 0;
            // Only landscape images are centred; portrait ones are cropped from the left edge. In
            // the example, width 600 gives offset 400 - 300 = 100.
            if (originalHeight < originalWidth)
            {
                croppingOffset = (int)((scaledWidth / 2) - (width / 2));
            }

            var scaled = Bitmap.CreateScaledBitmap(bitmap, (int)scaledWidth, (int)height, true);
            // Frees the source pixels once the scaled copy exists, before compressing adds a JPEG
            // buffer; at the same size the scaled bitmap is the source itself.
            if (scaled != bitmap) bitmap.Recycle();

            using (var stream = new MemoryStream())
            {
                scaled.Compress(Bitmap.CompressFormat.Jpeg, 100, stream);
                // Recycled only after Compress, which still reads its pixels.
                scaled.Recycle();
                // Crop width is capped at the scaled width so the rectangle stays inside the
                // bitmap, and the crop is kept at its own size.
                var resizedData = CropPhoto(stream.ToArray(), new System.Drawing.Rectangle(croppingOffset, 0, Math.Min((int)width, (int)scaledWidth), (int)height), Math.Min((int)width, (int)scaledWidth), (int)height);
                File.WriteAllBytes(path, resizedData);
                return resizedData;
            }
        }

        public string ImageToBase64(string imageSource)
        {
            using (FileStream fs = new FileStream(imageSource, FileMode.Open, FileAccess.Read))
            {
                byte[] imageBytes = new byte[fs.Length];
                fs.Read(imageBytes, 0, (int)fs.Length);
                return System.Convert.ToBase64String(imageBytes);
            }
        }

        private byte[] CropPhoto(byte[] photoToCropBytes, System.Drawing.Rectangle rectangleToCrop, double outputWidth, double outputHeight)
        {
            using (var photoToCropStream = new MemoryStream())
            {
                var sampleSize = 1;

                BitmapFactory.Options ops = new BitmapFactory.Options();
                ops.InSampleSize = sampleSize;

                using (var original = BitmapFactory.DecodeByteArray(photoToCropBytes, 0, photoToCropBytes.Length, ops))
                {
                    var matrix = new Matrix();
                    // The same factor on both axes keeps the aspect ratio; with sampleSize 1 it is
                    // outputWidth over crop width.
                    var resizeFactor = (outputWidth / rectangleToCrop.Width) * sampleSize;
                    matrix.PostScale((float)resizeFactor, (float)resizeFactor);

                    using (var result = Bitmap.CreateBitmap(original, rectangleToCrop.X / sampleSize, rectangleToCrop.Y / sampleSize, rectangleToCrop.Width / sampleSize, rectangleToCrop.Height / sampleSize, matrix, true))
                    {
                        result.Compress(Bitmap.CompressFormat.Jpeg, 100, photoToCropStream);
                    }
                }

                return photoToCropStream.ToArray();
            }
        }
    }
}
