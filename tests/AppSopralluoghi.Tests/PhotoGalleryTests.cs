using System.IO;
using SkiaSharp;
using Xunit;

namespace AppSopralluoghi.Tests
{
    /// <summary>
    /// The photo gallery: photos picked or taken, their thumbnails and rows, the detail page, deletion, the filtered galleries.
    /// </summary>
    public class PhotoGalleryTests
    {
        /// <summary>A JPEG of the given size in the sandbox, handed to the tablet as the next photo.</summary>
        static string HandPhoto(TabletSession tablet, string name, int width, int height)
        {
            var file = Path.Combine(tablet.Sandbox, "camera", name);
            Directory.CreateDirectory(Path.GetDirectoryName(file));
            using (var bitmap = new SKBitmap(width, height))
            {
                using (var canvas = new SKCanvas(bitmap))
                    canvas.Clear(SKColors.OrangeRed);
                using (var image = SKImage.FromBitmap(bitmap))
                using (var data = image.Encode(SKEncodedImageFormat.Jpeg, 80))
                using (var stream = File.Create(file))
                    data.SaveTo(stream);
            }
            tablet.Send("photo " + file);
            return file;
        }

        static SKSizeI SizeOf(string file)
        {
            using (var codec = SKCodec.Create(file))
                return codec.Info.Size;
        }

        static void OpenGallery(TabletSession tablet)
        {
            tablet.Send("tap fab_add.png");
            tablet.Send("type EntryNome Casa");
            tablet.Send("back");
            tablet.Send("tap Casa");
            tablet.Send("tap Galleria immagini");
        }

        static string PickPhoto(TabletSession tablet)
        {
            tablet.Send("tap camera_add.png");
            return tablet.Send("answer Libreria foto");
        }

        string Images(TabletSession tablet, string name) => Path.Combine(tablet.FilesFolder, "Images", name);

        [Fact]
        public void APickedPhotoIsCopiedWithItsThumbnailAndRow()
        {
            using (var tablet = new TabletSession())
            {
                OpenGallery(tablet);
                var handed = HandPhoto(tablet, "foto.jpg", 4000, 3000);
                var gallery = PickPhoto(tablet);

                Assert.Contains("[tb_foto.jpg]", gallery);
                Assert.Contains("label: Galleria", gallery);
                // The pick is scaled to Large (75%); the handed file stays.
                Assert.Equal(new SKSizeI(3000, 2250), SizeOf(Images(tablet, "foto.jpg")));
                Assert.True(File.Exists(handed));
                // Scaled to 266x200, cropped to 153x200 from x 56, kept at that size.
                Assert.Equal(new SKSizeI(153, 200), SizeOf(Images(tablet, "tb_foto.jpg")));
                using (var store = tablet.Store())
                {
                    var inspection = store.ExecuteScalar<int>("select KeyId from Sopralluoghi where Nome = ?", "Casa");
                    Assert.Equal(1, store.ExecuteScalar<int>("select count(*) from Immagine where Nomefile = ? and IDSopralluogo = ? and TipoSezione = 0", "foto.jpg", inspection));
                }
            }
        }

        [Fact]
        public void APickedPhotoAlreadyOfTheThumbnailsHeightStillGetsItsThumbnail()
        {
            using (var tablet = new TabletSession())
            {
                OpenGallery(tablet);
                // Large (75%) makes it 300x200: the thumbnail's height of 200 (Consts.ThumbRequestSize).
                HandPhoto(tablet, "bassa.jpg", 400, 267);
                var gallery = PickPhoto(tablet);

                Assert.Contains("[tb_bassa.jpg]", gallery);
                Assert.True(File.Exists(Images(tablet, "tb_bassa.jpg")));
                Assert.Equal(new SKSizeI(300, 200), SizeOf(Images(tablet, "bassa.jpg")));
            }
        }

        [Fact]
        public void APickWithNoPhotoHandedAddsNothing()
        {
            using (var tablet = new TabletSession())
            {
                OpenGallery(tablet);
                var gallery = PickPhoto(tablet);

                Assert.Contains("label: Nessun Elemento Presente", gallery);
                Assert.False(Directory.Exists(Path.Combine(tablet.FilesFolder, "Images")));
                using (var store = tablet.Store())
                    Assert.Equal(0, store.ExecuteScalar<int>("select count(*) from Immagine"));
            }
        }

        [Fact]
        public void APhotoOfANameAlreadyStoredGetsASuffixAndAPortraitOneIsCroppedFromItsLeftEdge()
        {
            using (var tablet = new TabletSession())
            {
                OpenGallery(tablet);
                HandPhoto(tablet, "shot.jpg", 400, 300);
                tablet.Send("tap camera_add.png");
                tablet.Send("answer Scatta foto");
                tablet.Send("back");
                string shot;
                using (var store = tablet.Store())
                    shot = store.ExecuteScalar<string>("select Nomefile from Immagine");
                HandPhoto(tablet, shot, 300, 400);
                var gallery = PickPhoto(tablet);

                var renamed = Path.GetFileNameWithoutExtension(shot) + "_1.jpg";
                Assert.Contains("[tb_" + renamed + "]", gallery);
                Assert.Equal(new SKSizeI(200, 150), SizeOf(Images(tablet, shot)));
                Assert.Equal(new SKSizeI(225, 300), SizeOf(Images(tablet, renamed)));
                // 225x300 scaled to 150x200; the crop (0, 0, 150, 200) keeps it: 150x200.
                Assert.Equal(new SKSizeI(150, 200), SizeOf(Images(tablet, "tb_" + renamed)));
                using (var store = tablet.Store())
                    Assert.Equal(1, store.ExecuteScalar<int>("select count(*) from Immagine where Nomefile = ?", renamed));
            }
        }

        [Fact]
        public void APhotosNameAndSectionAreChangedInItsDetailPage()
        {
            using (var tablet = new TabletSession())
            {
                OpenGallery(tablet);
                HandPhoto(tablet, "foto.jpg", 400, 300);
                PickPhoto(tablet);

                var detail = tablet.Send("tap tb_foto.jpg");
                Assert.Contains("[foto.jpg]", detail);
                Assert.Contains("picker PickerSezione: Galleria", detail);
                tablet.Send("type EntryNome Facciata nord");
                tablet.Send("pick PickerSezione Edificio");
                var gallery = tablet.Send("back");

                Assert.Contains("label: Facciata nord", gallery);
                Assert.Contains("label: Edificio", gallery);
                using (var store = tablet.Store())
                    Assert.Equal(3, store.ExecuteScalar<int>("select TipoSezione from Immagine where Nome = ?", "Facciata nord"));
            }
        }

        [Fact]
        public void DeletingAPhotoAsksFirstThenRemovesItsRowAndFiles()
        {
            using (var tablet = new TabletSession())
            {
                OpenGallery(tablet);
                HandPhoto(tablet, "foto.jpg", 400, 300);
                PickPhoto(tablet);

                Assert.Contains("-- alert:  / Cancella elemento [Si] [No]", tablet.Send("tap delete_white.png"));
                Assert.Contains("[tb_foto.jpg]", tablet.Send("answer No"));
                tablet.Send("tap delete_white.png");
                var gallery = tablet.Send("answer Si");

                Assert.DoesNotContain("tb_foto.jpg", gallery);
                Assert.False(File.Exists(Images(tablet, "foto.jpg")));
                Assert.False(File.Exists(Images(tablet, "tb_foto.jpg")));
                using (var store = tablet.Store())
                    Assert.Equal(0, store.ExecuteScalar<int>("select count(*) from Immagine"));
            }
        }

        [Fact]
        public void BackDismissesTheDeleteQuestionAndKeepsThePhoto()
        {
            using (var tablet = new TabletSession())
            {
                OpenGallery(tablet);
                HandPhoto(tablet, "foto.jpg", 400, 300);
                PickPhoto(tablet);
                tablet.Send("tap delete_white.png");

                var gallery = tablet.Send("back");
                Assert.DoesNotContain("-- alert", gallery);
                Assert.Contains("[tb_foto.jpg]", gallery);
                using (var store = tablet.Store())
                    Assert.Equal(1, store.ExecuteScalar<int>("select count(*) from Immagine"));
            }
        }

        [Fact]
        public void APhotoTakenWithTheCameraIsNamedInItsPageAndTheShotIsRemoved()
        {
            using (var tablet = new TabletSession())
            {
                OpenGallery(tablet);
                HandPhoto(tablet, "shot.jpg", 4000, 3000);
                tablet.Send("tap camera_add.png");
                var detail = tablet.Send("answer Scatta foto");

                Assert.Contains("entry EntryNome: ", detail);
                tablet.Send("type EntryNome Caldaia");
                tablet.Send("back");

                using (var store = tablet.Store())
                {
                    var file = store.ExecuteScalar<string>("select Nomefile from Immagine where Nome = ?", "Caldaia");
                    // Medium is 50%: 2000x1500.
                    Assert.Equal(new SKSizeI(2000, 1500), SizeOf(Images(tablet, file)));
                    Assert.True(File.Exists(Images(tablet, "tb_" + file)));
                    Assert.False(File.Exists(Path.Combine(tablet.FilesFolder, "Pictures", "ImageData", file)));
                }
            }
        }

        [Fact]
        public void ACancelledShotClosesThePageAndSavesNothing()
        {
            using (var tablet = new TabletSession())
            {
                OpenGallery(tablet);
                tablet.Send("tap camera_add.png");
                var gallery = tablet.Send("answer Scatta foto");

                Assert.Contains("[camera_add.png]", gallery);
                Assert.Contains("-- toast: Non è possibile aggiungere un elemento ulteriore", gallery);
                using (var store = tablet.Store())
                    Assert.Equal(0, store.ExecuteScalar<int>("select count(*) from Immagine"));
            }
        }

        [Fact]
        public void WithoutACameraAShotIsRefusedWithItsWarning()
        {
            using (var tablet = new TabletSession("camera = no"))
            {
                OpenGallery(tablet);
                HandPhoto(tablet, "shot.jpg", 400, 300);
                tablet.Send("tap camera_add.png");
                var detail = tablet.Send("answer Scatta foto");

                Assert.Contains("-- alert: Attenzione / Non ci sono camere disponibili per questa operazione", detail);
                Assert.Contains("[camera_add.png]", tablet.Send("answer Continua"));
                tablet.Send("back");
                using (var store = tablet.Store())
                    Assert.Equal(0, store.ExecuteScalar<int>("select count(*) from Immagine"));
            }
        }

        [Fact]
        public void AGalleryOpenedFromAPageAddsToItsSectionAndShowsOnlyThatSection()
        {
            using (var tablet = new TabletSession())
            {
                OpenGallery(tablet);
                HandPhoto(tablet, "tutte.jpg", 400, 300);
                PickPhoto(tablet);
                tablet.Send("back");
                tablet.Send("tap Geolocalizzazione");
                tablet.Send("tap Galleria immagini");
                HandPhoto(tablet, "mappa.jpg", 400, 300);
                var gallery = PickPhoto(tablet);

                Assert.Contains("[tb_mappa.jpg]", gallery);
                Assert.DoesNotContain("tb_tutte.jpg", gallery);
                using (var store = tablet.Store())
                    Assert.Equal(1, store.ExecuteScalar<int>("select TipoSezione from Immagine where Nomefile = ?", "mappa.jpg"));
            }
        }
    }
}
