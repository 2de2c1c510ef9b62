/*
 * Loads the subjects of one inspection for a list page. The constructor stores the subject-type
 * array, and the load override passes it, with the parent id, to the data store's GetAllSoggetti
 * query.
 */
#region Using

using AppSopralluoghi.Helpers;
using AppSopralluoghi.Models;
using AppSopralluoghi.Services;

#endregion

namespace AppSopralluoghi.ViewModels.Soggetti
{
    public class SoggettiViewModel : ItemsViewModel
    {
        TipoSoggetto[] Tipi;

        #region Ctor
        public SoggettiViewModel(TipoSoggetto[] tipi, int idSopralluogo, bool canAddItems = false) : base(idSopralluogo, canAddItems)
        {
            Tipi = tipi;
        }
        #endregion

        protected override ObservableRangeCollection<Item> DoExecuteLoadItems()
        {
            return new ObservableRangeCollection<Models.Item>(DataStoreSopralluoghi.GetInstance.GetAllSoggetti(Tipi, IDParent));
        }
    }
}
