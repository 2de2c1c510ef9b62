/*
 * Lists the structural elements of a zone, loading them from the store by the zone's KeyId and the
 * parent kind passed to the constructor, which defaults to TipoParentZona.ZonaRiscaldata. Deleting
 * an element also removes its image and icon files.
 */
using AppSopralluoghi.Helpers;
using AppSopralluoghi.Models;
using AppSopralluoghi.Services;
using Plugin.DradeVo.FileHelper;

namespace AppSopralluoghi.ViewModels.Sopralluoghi
{
    public class ElementiStrutturaliViewModel : ItemsViewModel
    {
        Item ZonaParent;
        TipoParentZona TipoParent;
        public ElementiStrutturaliViewModel(Item zonaParent, bool canAddItems = false,TipoParentZona tipoParent= TipoParentZona.ZonaRiscaldata) : base(zonaParent.KeyId, canAddItems)
        {
            ZonaParent = zonaParent;
            TipoParent = tipoParent;
        }

        protected override ObservableRangeCollection<Item> DoExecuteLoadItems()
        {
            return new ObservableRangeCollection<Item>(DataStoreSopralluoghi.GetInstance.GetAllElementiStrutturaliOfZona(ZonaParent.KeyId,TipoParent));
        }

        protected override void DoExecuteDeleteItem(Item item)
        {
            // The base call deletes from store and list first; the file paths are read from the
            // item afterwards.
            base.DoExecuteDeleteItem(item);

            if (!(item is null))
            {
                CrossFileHelper.Current.DeleteIfExists((item as Immagine).ImageRuntime);
                CrossFileHelper.Current.DeleteIfExists((item as Immagine).IconRuntime);
            }
        }

    }
}
