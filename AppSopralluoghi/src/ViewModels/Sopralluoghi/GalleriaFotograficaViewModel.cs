/*
 * Lists a survey's photos: either all images under IDParent or, when a section filter was given,
 * only those the store returns for that section. Deleting a photo removes it through
 * RealDeleteModel rather than DeleteModel and then deletes its image and icon files.
 */
using AppSopralluoghi.Helpers;
using AppSopralluoghi.Models;
using AppSopralluoghi.Services;
using Plugin.DradeVo.FileHelper;
using System.Collections.ObjectModel;

namespace AppSopralluoghi.ViewModels.Sopralluoghi
{
    public class GalleriaFotograficaViewModel : ItemsViewModel
    {
        TipoSezioneImmagine? Filtro;
        public GalleriaFotograficaViewModel(int idParent,bool canAddItems = false,TipoSezioneImmagine? filtro=null):base(idParent,canAddItems)
        {
            Filtro = filtro;
        }
        protected override ObservableRangeCollection<Item> DoExecuteLoadItems()
        {
            // A null filter means no section filtering.
            if (Filtro == null)
            {
                return new ObservableRangeCollection<Item>(DataStoreSopralluoghi.GetInstance.GetAllItems<Immagine>(IDParent));
            }
            else
            {
                return new ObservableRangeCollection<Item>(DataStoreSopralluoghi.GetInstance.GetGalleriaOfSopralluogoAndFilter(IDParent,Filtro.Value));
            }
        }

        protected override void DoExecuteDeleteItem(Item item)
        {
            ObservableCollection<Item> list = new ObservableCollection<Item> { item };
            DataStoreSopralluoghi.GetInstance.RealDeleteModel(item);
            Items.RemoveRange(list);

            // UpdateListVisible is not called here; the delete command calls it after this
            // returns.
            if (!(item is null))
            {
                CrossFileHelper.Current.DeleteIfExists((item as Immagine).ImageRuntime);
                CrossFileHelper.Current.DeleteIfExists((item as Immagine).IconRuntime);
            }
        }

    }
}
