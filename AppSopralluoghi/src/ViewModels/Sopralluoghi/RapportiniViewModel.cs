/*
 * Manages the Rapportino records of the inspection whose id is held in
 * StaticUtils.IDSopralluogoSelected. The constructor loads them once into Items. Adding, deleting
 * and updating go through the data store singleton and keep Items in step with it. Orientation is
 * a bound layout property that notifies through SetProperty.
 */
using System;
using AppSopralluoghi.Helpers;
using AppSopralluoghi.Models;
using AppSopralluoghi.Services;
using AppSopralluoghi.Statics;
using static AppSopralluoghi.Resx.Localization;
using Xamarin.Forms;

namespace AppSopralluoghi.ViewModels.Sopralluoghi
{
    public class RapportiniViewModel : ObservableObject
    {
        public ObservableRangeCollection<Item> Items { get; set; }

        StackOrientation orientation;
        public StackOrientation Orientation { get { return orientation; }set { SetProperty(ref orientation, value); } }

        public RapportiniViewModel()
        {
            Items = new ObservableRangeCollection<Models.Item>(DataStoreSopralluoghi.GetInstance.GetAllItems<Models.Rapportino>(StaticUtils.IDSopralluogoSelected));
        }

        #region Methods

        /// <summary>
        /// Aggiunge un nuovo rapportino
        /// </summary>
        public void AddRapportino()
        {
            // A new report defaults to one person, today's date as a Unix timestamp, "1.00" in
            // OreMinuti, and the current hour and minute with seconds set to zero.
            Rapportino model = new Rapportino { IDSopralluogo = StaticUtils.IDSopralluogoSelected, NumeroPersone = 1, Data = Consts.GetUnixTimestamp(System.DateTime.Today), OreMinuti = "1.00",  Ora = new System.TimeSpan(System.DateTime.Now.Hour, System.DateTime.Now.Minute, 0)  };

            // The report joins Items only when AddModel returns a non-negative value, so a failed
            // insert leaves the list unchanged.
            if (DataStoreSopralluoghi.GetInstance.AddModel((Item)model) > -1)
            {
                Items.Add(model);
            }
        }

        public async void DeleteRapportini()
        {
            // Nothing happens when the list is empty or when there is no current detail page to
            // show the confirmation dialog.
            if (Items.Count > 0)
            {
                Page page = StaticUtils.GetActualDetailPage();
                if (page != null)
                {
                    bool response = await page.DisplayAlert("", Resx.Localization.TitleConfirmDeletePlural, Resx.Localization.ButtonYes, ButtonNo);

                    if (response)
                    {
                        // The loop runs backwards so that removing Items[i] does not shift the
                        // indexes still to be visited. Only entries marked Selected are deleted,
                        // first from the store and then from the list.
                        for (int i = Items.Count - 1; i >= 0; i--)
                        {
                            if (((Rapportino)Items[i]).Selected)
                            {
                                DataStoreSopralluoghi.GetInstance.DeleteModel(Items[i]);
                                Items.Remove(Items[i]);
                            }
                        }
                    }
                }
            }
        }

        public void UpdateRapportini()
        {
            // Every item in Items is written back, whether it changed or not.
            foreach (Item item in Items)
            {
                DataStoreSopralluoghi.GetInstance.UpdateModel(item);
            }
        }
        #endregion
    }
}
