/*
 * Takes a photo with the camera or picks one from the gallery, then copies it and a resized
 * thumbnail into the local image folder and fills in the Immagine model. Both public entry points
 * funnel into SavePhoto and report problems as an ErrorAlert result, with null meaning success or
 * a cancelled pick or capture. SavePhoto chooses a free destination name, writes the thumbnail
 * beside the source, copies both files, and in its finally removes the temporary thumbnail and,
 * for camera shots only, the source.
 */
using Plugin.Media;
using Plugin.Media.Abstractions;
using Plugin.DradeVo.FileHelper;
using AppSopralluoghi.Models;
using AppSopralluoghi.ViewModels.Sopralluoghi;
using System;
using System.IO;
using System.Threading.Tasks;
using Xamarin.Forms;

namespace AppSopralluoghi.Statics
{
    public static class Photo
    {
        static string SavePhoto(MediaFile file, Immagine Model, int idSopralluogo, bool DeleteSource, bool LandscapeIcon = false)
        {
            string error = "";

            string PhotoDest = CrossFileHelper.Current.GetLocalImageFilePath(Path.GetFileName(file.Path));

            // Each clash appends the next counter to the current name, so with IMG.jpg and
            // IMG_1.jpg taken the loop ends on IMG_1_2.jpg, not IMG_2.jpg.
            int i = 1;
            while (CrossFileHelper.Current.FileExists(PhotoDest))
            {
                PhotoDest = Path.Combine(Path.GetDirectoryName(PhotoDest),
                                            Path.GetFileNameWithoutExtension(PhotoDest) +
                                            "_" + i.ToString() + Path.GetExtension(PhotoDest));
                i++;
            }

            // The thumbnail is named after the final destination, so IMG_1.jpg gets tb_IMG_1.jpg,
            // and is first written in the source file's folder.
            string PhotoThumbPath = Path.Combine(Path.GetDirectoryName(file.Path), GetThumbName(Path.GetFileName(PhotoDest)));

            MemoryStream stream = new MemoryStream();
            file.GetStream().CopyTo(stream);
            // With size S and ratio R, a landscape icon is S wide and S/R high, otherwise S/R wide
            // and S high. This runs before the try, so a failure here leaves without the cleanup
            // in finally.
            Plugin.DradeVo.Media.CrossMedia.Current.ResizeAndSaveImage(stream.ToArray(), LandscapeIcon ? Consts.ThumbRequestSize : Consts.ThumbRequestSize / Consts.ThumbRequestAspectRatio,
                LandscapeIcon ? Consts.ThumbRequestSize / Consts.ThumbRequestAspectRatio : Consts.ThumbRequestSize, PhotoThumbPath);

            string ImageThumbPath = CrossFileHelper.Current.GetLocalImageFilePath(Path.GetFileName(PhotoThumbPath));

            try
            {
                error = CrossFileHelper.Current.CopyFile(file.Path, PhotoDest);

                // The thumbnail copy is tried only if the full image copy reported no error, and
                // the model is filled only when both copies succeeded.
                if (string.IsNullOrEmpty(error))
                {
                    error = CrossFileHelper.Current.CopyFile(PhotoThumbPath, ImageThumbPath);
                }

                if (string.IsNullOrEmpty(error))
                {
                    Model.Nome = DateTime.Now.ToString();
                    Model.IDSopralluogo = idSopralluogo;
                    Model.Nomefile = Path.GetFileName(PhotoDest);
                }

                return error;
            }
            finally
            {
                // Gallery picks pass false so the user's original file stays; the temporary
                // thumbnail is removed on every path out of the try.
                if (DeleteSource)
                {
                    CrossFileHelper.Current.DeleteIfExists(file.Path);
                }

                CrossFileHelper.Current.DeleteIfExists(PhotoThumbPath);
            }
        }

        /// <summary>
        /// The work inside BeginInvokeOnMainThread is awaited, so this returns after the pick
        /// finishes. Errors from SavePhoto inside the callback are returned, and exceptions there
        /// are passed on to this try.
        /// </summary>
        public static async Task<ErrorAlert> PickAndAddPhoto(Immagine Model, int documentoId, ImmagineViewModel viewmodel)
        {
            // Set from inside the main-thread callback as well as here; null on return means
            // success or a cancelled pick.
            ErrorAlert ea = null;

            try
            {
                await CrossMedia.Current.Initialize();

                if (!CrossMedia.Current.IsPickPhotoSupported)
                {
                    ea = new ErrorAlert
                    {
                        EATitle = Resx.Localization.TitleWarningAlert,
                        EAMessage = Resx.Localization.WarningAlertCantPickImage
                    };

                    return ea;
                }

                var PickMediaOptions = new PickMediaOptions
                {
                    CompressionQuality = 90,
                    PhotoSize = PhotoSize.Large
                };

                MediaFile file = null;
                var done = new TaskCompletionSource<bool>();

                Device.BeginInvokeOnMainThread(async () =>
                {
                    try
                    {
                        file = await CrossMedia.Current.PickPhotoAsync(PickMediaOptions);

                        if (file != null)
                        {
                            string error = SavePhoto(file, Model, documentoId, false);

                            if (!string.IsNullOrEmpty(error))
                            {
                                ea = new ErrorAlert
                                {
                                    EAMessage = error
                                };
                            }
                            else
                            {
                                // The view model is refreshed only after both files were copied
                                // without error.
                                viewmodel.AddOrUpdate();
                            }
                        }
                        done.SetResult(true);
                    }
                    catch (Exception cbEx)
                    {
                        done.SetException(cbEx);
                    }
                });

                await done.Task;
            }
            catch (Exception ex)
            {
                ea = new ErrorAlert
                {
                    EAMessage = ex.Message,
                    EATitle = "Error occured on PickAndAddPhoto"
                };
            }

            return ea;
        }

        public static async Task<ErrorAlert> TakeAndAddPhoto(Immagine Model, ErrorAlert ea, int documentoId, bool LandscapeIcon = false)
        {
            // The error, if any, goes back as the result.
            ea = null;

            try
            {
                await CrossMedia.Current.Initialize();

                // A camera and capture support are both required; otherwise a warning alert is
                // returned and the model is left untouched.
                if (!CrossMedia.Current.IsCameraAvailable || !CrossMedia.Current.IsTakePhotoSupported)
                {
                    ea = new ErrorAlert
                    {
                        EATitle = Resx.Localization.TitleWarningAlert,
                        EAMessage = Resx.Localization.WarningAlertNoCameraAvailable
                    };
                    return ea;
                }

                StoreCameraMediaOptions StoreCameraMediaOptions = new StoreCameraMediaOptions
                {
                    Directory = "ImageData",
                    CompressionQuality = 90,
                    PhotoSize = PhotoSize.Medium
                };

                if (Device.RuntimePlatform == Device.iOS)
                {
                    StoreCameraMediaOptions.PhotoSize = PhotoSize.Medium;
                }

                var file = await CrossMedia.Current.TakePhotoAsync(StoreCameraMediaOptions);
                // A cancelled capture returns null, the same as success.
                if (file == null)
                    return ea;

                // DeleteSource is true here, so the captured file is removed once it has been
                // copied.
                string error = SavePhoto(file, Model, documentoId, true, LandscapeIcon);

                if (!string.IsNullOrEmpty(error))
                {
                    ea = new ErrorAlert
                    {
                        EAMessage = error
                    };
                }
            }
            catch (Exception ex)
            {
                ea = new ErrorAlert
                {
                    EAMessage = ex.Message,
                    EATitle = "Error occured on TakeAndAddPhoto"
                };
            }

            return ea;
        }

        public static string GetThumbName(string imagename)
        {
            return string.Concat("tb_", imagename);
        }
    }
}
