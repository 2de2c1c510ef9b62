// Stand-in of Plugin.Media (Xam.Plugin.Media, not served by NuGet here): CrossMedia picks or takes a photo.
// The tablet has no gallery or camera to show, so the photo is the image file the device was handed last
// (NextPhoto, set by the device's `photo FILE` command); it is used once. With none handed, the user is taken
// to have cancelled and the result is null. As the plugin does, the result is a copy in the app's pictures
// folder (a name already there gets _1, _2, ...), scaled by PhotoSize and saved at CompressionQuality; the
// handed file is left as it is. The gallery or camera app covers the app meanwhile, so the answer comes back
// only after the work already queued on the main thread has run (the page that asked shows first, as on the device).
using System;
using System.IO;
using System.Threading;
using System.Threading.Tasks;
using Plugin.Media.Abstractions;
using SkiaSharp;

namespace Plugin.Media.Abstractions
{
    /// <summary>Small, Medium and Large are 25%, 50% and 75% of the photo's width and height; Full keeps its size.</summary>
    public enum PhotoSize { Small, Medium, Large, Full }

    public class PickMediaOptions
    {
        public PhotoSize PhotoSize { get; set; } = PhotoSize.Full;
        public int CompressionQuality { get; set; } = 100;
    }

    public class StoreCameraMediaOptions
    {
        public string Directory { get; set; }
        public PhotoSize PhotoSize { get; set; } = PhotoSize.Full;
        public int CompressionQuality { get; set; } = 100;
    }

    public class MediaFile
    {
        public MediaFile(string path) { Path = path; }
        public string Path { get; }
        public Stream GetStream() => File.OpenRead(Path);
    }

    public interface IMedia
    {
        Task<bool> Initialize();
        bool IsCameraAvailable { get; }
        bool IsTakePhotoSupported { get; }
        bool IsPickPhotoSupported { get; }
        Task<MediaFile> PickPhotoAsync(PickMediaOptions options = null, CancellationToken token = default(CancellationToken));
        Task<MediaFile> TakePhotoAsync(StoreCameraMediaOptions options, CancellationToken token = default(CancellationToken));
    }
}

namespace Plugin.Media
{
    public static class CrossMedia
    {
        /// <summary>The image file the device handed for the next pick or shot (null: the user cancels).</summary>
        public static string NextPhoto { get; set; }

        /// <summary>Whether the tablet has a camera (a device setting).</summary>
        public static bool HasCamera { get; set; } = true;

        /// <summary>Where the copies go: the app's pictures folder.</summary>
        public static string PicturesFolder { get; set; } =
            Path.Combine(Environment.GetFolderPath(Environment.SpecialFolder.Personal), "Pictures");

        public static IMedia Current { get; } = new MediaImplementation();
    }

    class MediaImplementation : IMedia
    {
        public Task<bool> Initialize() => Task.FromResult(true);
        public bool IsCameraAvailable => CrossMedia.HasCamera;
        public bool IsTakePhotoSupported => true;
        public bool IsPickPhotoSupported => true;

        public Task<MediaFile> PickPhotoAsync(PickMediaOptions options = null, CancellationToken token = default(CancellationToken))
        {
            options = options ?? new PickMediaOptions();
            return Later(() =>
            {
                var source = TakeHandedPhoto();
                if (source == null)
                    return null;
                var target = Path.Combine(CrossMedia.PicturesFolder, "temp", Path.GetFileName(source));
                return Store(source, target, options.PhotoSize, options.CompressionQuality);
            });
        }

        public Task<MediaFile> TakePhotoAsync(StoreCameraMediaOptions options, CancellationToken token = default(CancellationToken))
        {
            return Later(() =>
            {
                var source = TakeHandedPhoto();
                if (source == null)
                    return null;
                var target = Path.Combine(CrossMedia.PicturesFolder, options.Directory ?? "", "IMG_" + DateTime.Now.ToString("yyyyMMdd_HHmmss") + ".jpg");
                return Store(source, target, options.PhotoSize, options.CompressionQuality);
            });
        }

        /// <summary>The answer, once the main thread has run what was queued before it and what that queued in turn.</summary>
        static Task<MediaFile> Later(Func<MediaFile> answer)
        {
            var result = new TaskCompletionSource<MediaFile>();
            var mainThread = SynchronizationContext.Current ?? new SynchronizationContext();
            mainThread.Post(_ => mainThread.Post(__ =>
            {
                try { result.SetResult(answer()); }
                catch (Exception e) { result.SetException(e); }
            }, null), null);
            return result.Task;
        }

        static string TakeHandedPhoto()
        {
            var source = CrossMedia.NextPhoto;
            CrossMedia.NextPhoto = null;
            if (source == null)
                return null;
            if (!File.Exists(source))
                throw new FileNotFoundException("The photo handed to the tablet does not exist", source);
            return source;
        }

        static MediaFile Store(string source, string target, PhotoSize size, int quality)
        {
            Directory.CreateDirectory(Path.GetDirectoryName(target));
            var stem = Path.Combine(Path.GetDirectoryName(target), Path.GetFileNameWithoutExtension(target));
            for (var i = 1; File.Exists(target); i++)
                target = stem + "_" + i + Path.GetExtension(target);
            var scale = size == PhotoSize.Small ? 0.25 : size == PhotoSize.Medium ? 0.5 : size == PhotoSize.Large ? 0.75 : 1.0;
            SKBitmap photo = null;
            if (scale < 1 || quality < 100)
                photo = SKBitmap.Decode(source);
            if (photo == null)
            {
                // Full size at full quality, or a file SkiaSharp cannot read: the copy is the file as it is.
                File.Copy(source, target, true);
                return new MediaFile(target);
            }
            using (photo)
            {
                var width = Math.Max(1, (int)(photo.Width * scale));
                var height = Math.Max(1, (int)(photo.Height * scale));
                using (var scaled = scale < 1 ? photo.Resize(new SKImageInfo(width, height), SKFilterQuality.Medium) : photo.Copy())
                using (var image = SKImage.FromBitmap(scaled))
                using (var data = image.Encode(SKEncodedImageFormat.Jpeg, quality))
                using (var stream = File.Create(target))
                    data.SaveTo(stream);
            }
            return new MediaFile(target);
        }
    }
}
