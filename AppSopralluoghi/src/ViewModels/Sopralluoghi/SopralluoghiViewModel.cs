using System;
using AppSopralluoghi.Helpers;
using AppSopralluoghi.Models;
using AppSopralluoghi.Services;

namespace AppSopralluoghi.ViewModels.Sopralluoghi
{
    /// <summary>
    /// Lists all inspections and deletes an inspection together with everything stored under its
    /// key.
    /// </summary>
    public class SopralluoghiViewModel : ItemsViewModel
    {
        public SopralluoghiViewModel(bool canAddItems = false) : base(0, canAddItems: canAddItems)
        {
        }

        public ExecuteExport OnExecuteExport { set; get; }

        protected override ObservableRangeCollection<Item> DoExecuteLoadItems()
        {
            return new ObservableRangeCollection<Models.Item>(DataStoreSopralluoghi.GetInstance.GetAllItems<Models.Sopralluogo>());
        }

        /// <summary>
        /// The whole cascade runs in one transaction: any exception rolls back, so the inspection
        /// and its child records are kept or removed together.
        /// </summary>
        protected override void DoExecuteDeleteItem(Item item)
        {
            DataStoreSopralluoghi.GetInstance.BeginTrans();
            try
            {
                // The base class removes the inspection record itself, inside the transaction that
                // is already open.
                base.DoExecuteDeleteItem(item);

                // The subjects are copied into a list before deleting, so the loop does not walk a
                // result that changes underneath it.
                System.Collections.Generic.List<Soggetto> Soggetti = new System.Collections.Generic.List<Models.Soggetto>(DataStoreSopralluoghi.GetInstance.GetAllSoggetti(item.KeyId));
                for (int i = 0; i < Soggetti.Count; i++)
                {
                    DataStoreSopralluoghi.GetInstance.DeleteModel(Soggetti[i]);
                }

                // The building record is deleted only when it has been loaded onto the item.
                if (((Sopralluogo)item).Edificio != null)
                {
                    DataStoreSopralluoghi.GetInstance.DeleteModel(((Sopralluogo)item).Edificio);
                }

                DataStoreSopralluoghi.GetInstance.DeleteModelOfSopralluogo<CentraleElettrica>(item.KeyId);
                DataStoreSopralluoghi.GetInstance.DeleteModelOfSopralluogo<GeneratoreElettrico>(item.KeyId);
                DataStoreSopralluoghi.GetInstance.DeleteModelOfSopralluogo<CentraleTermica>(item.KeyId);
                DataStoreSopralluoghi.GetInstance.DeleteModelOfSopralluogo<GeneratoreTermico>(item.KeyId);
                DataStoreSopralluoghi.GetInstance.DeleteModelOfSopralluogo<Accumulo>(item.KeyId);
                DataStoreSopralluoghi.GetInstance.DeleteModelOfSopralluogo<UnitaImmobiliare>(item.KeyId);
                DataStoreSopralluoghi.GetInstance.DeleteModelOfSopralluogo<Zona>(item.KeyId);
                DataStoreSopralluoghi.GetInstance.DeleteModelOfSopralluogo<Tubazione>(item.KeyId);
                DataStoreSopralluoghi.GetInstance.DeleteModelOfSopralluogo<ZonaCentraleTermica>(item.KeyId);
                DataStoreSopralluoghi.GetInstance.DeleteModelOfSopralluogo<ZonaCentraleElettrica>(item.KeyId);
                DataStoreSopralluoghi.GetInstance.DeleteModelOfSopralluogo<ZonaNonRiscaldata>(item.KeyId);
                DataStoreSopralluoghi.GetInstance.DeleteModelOfSopralluogo<GruppoDiTrasporto>(item.KeyId);
                DataStoreSopralluoghi.GetInstance.DeleteModelOfSopralluogo<Rapportino>(item.KeyId);
                DataStoreSopralluoghi.GetInstance.DeleteModelOfSopralluogo<PotenzaDatiCopGue>(item.KeyId);
                DataStoreSopralluoghi.GetInstance.DeleteModelOfSopralluogo<ZonaRiscaldataNonCalcolata>(item.KeyId);
                DataStoreSopralluoghi.GetInstance.DeleteModelOfSopralluogo<ImpiantoDiTrasporto>(item.KeyId);
                DataStoreSopralluoghi.GetInstance.DeleteModelOfSopralluogo<ElementoStrutturale>(item.KeyId);
                DataStoreSopralluoghi.GetInstance.DeleteModelOfSopralluogo<Quota>(item.KeyId);

                // Image files are deleted from disk before their records. A rollback restores the
                // records but cannot bring back files already removed.
                System.Collections.Generic.List<Immagine> immagini = new System.Collections.Generic.List<Immagine>(DataStoreSopralluoghi.GetInstance.GetAllItems<Immagine>(item.KeyId));
                for (int i = 0; i < immagini.Count; i++)
                {
                    Plugin.DradeVo.FileHelper.CrossFileHelper.Current.DeleteIfExists(immagini[i].ImageRuntime);
                    Plugin.DradeVo.FileHelper.CrossFileHelper.Current.DeleteIfExists(immagini[i].IconRuntime);
                    DataStoreSopralluoghi.GetInstance.RealDeleteModel(immagini[i]); // Il delete deve essere effettiva
                }

                DataStoreSopralluoghi.GetInstance.EndTransCommit();
            }
            catch (Exception)
            {
                DataStoreSopralluoghi.GetInstance.EndTransRollback();
            }
        }

        /// <summary>
        /// The building is loaded on demand so the export handler always receives it. With no
        /// handler set, nothing is exported.
        /// </summary>
        protected override void ExecuteExportItemCommand(Item item)
        {
            if(((Sopralluogo)item).Edificio == null)
            {
                ((Sopralluogo)item).Edificio = DataStoreSopralluoghi.GetInstance.GetEdificioOfSopralluogo(item.KeyId);
            }
            OnExecuteExport?.Invoke(item);
        }
    }
}
