/*
 * Detail view model for one inspection that also drives its section menu. For an existing
 * inspection, the constructor attaches the building and sets the export file name, then builds the
 * left and right menus with per-section counts and their heights. AddOrUpdate saves the inspection
 * in a transaction and, for a new one, creates its default subjects, building and first report.
 * After the commit it records the inspection as the selected one. UpdateMenuItem refreshes the
 * count in one entry's title, chosen by id.
 */
#region Using

using AppSopralluoghi.Helpers;
using AppSopralluoghi.Models;
using AppSopralluoghi.Services;
using System;
using System.Collections.Generic;
using System.Linq;
using AppSopralluoghi.Statics;
using static AppSopralluoghi.Resx.Localization;

#endregion

namespace AppSopralluoghi.ViewModels.Sopralluoghi
{
    public class SopralluogoViewModel : ItemDetailViewModel
    {
        /// <summary>
        /// Null when Item is not a Sopralluogo.
        /// </summary>
        public Sopralluogo SpecificModel
        {
            get { return Item as Sopralluogo; }
        }

        public ObservableRangeCollection<SopralluogoMenuItem> ListMenuSx { get; set; }
        public ObservableRangeCollection<SopralluogoMenuItem> ListMenuDx { get; set; }

        public ObservableRangeCollection<Sopralluogo> ListTest { get; set; }

        /// <summary>
        /// Both heights start at 250 and InitListMenu overwrites them from the entry count.
        /// SetProperty then notifies the bound lists of the new height.
        /// </summary>
        int _ListSxHeight = 250;
        public int ListSxHeight { get { return _ListSxHeight; } set { SetProperty(ref _ListSxHeight, value); } }
        int _ListDxHeight = 250;
        public int ListDxHeight { get { return _ListDxHeight; } set { SetProperty(ref _ListDxHeight, value); } }

        #region Ctor
        public SopralluogoViewModel(Item item, bool isNew, ItemsViewModel listViewModel = null) : base(item, isNew, listViewModel)
        {
            // A new inspection has no stored building yet; AddOrUpdate creates it.
            if (!IsNew)
            {
                Edificio model = DataStoreSopralluoghi.GetInstance.GetEdificioOfSopralluogo(Item.KeyId);
                SpecificModel.Edificio = model;

                // The export archive name is the inspection name plus .zip; for example, Nome
                // "Scuola" gives "Scuola.zip".
                Services.ExchangeService.DocumentFileName = SpecificModel.Nome + ".zip";
            }

            InitListMenu();
        }
        #endregion

        protected override void AddModelToList(Item item)
        {
            // Only a newly created inspection is appended to the list, as a one-element range that
            // raises a single Add notification. Without a list view model nothing is updated.
            if (IsNew)
            {
                var Sopralluoghi = new ObservableRangeCollection<Models.Sopralluogo>() { item as Models.Sopralluogo };
                ListViewModel?.Items.AddRange(items: Sopralluoghi, notificationMode: System.Collections.Specialized.NotifyCollectionChangedAction.Add);
            }
        }

        #region Add or Update

        public override int AddOrUpdate()
        {
            // Stays 0 if an exception is thrown before base.AddOrUpdate returns.
            int keyId = 0;

            DataStoreSopralluoghi.GetInstance.BeginTrans();
            try
            {
                // IsNew is read once here, before the save, and this copy decides whether the
                // default children are created.
                bool isNew = IsNew;
                // The report is stored by the report page and by the import on their own copy of
                // the inspection, so this one takes it from the store rather than overwrite it.
                if (!isNew && DataStoreSopralluoghi.GetInstance.GetItemByID<Sopralluogo>(Item.KeyId) is Sopralluogo salvato)
                {
                    // When no stored row is found, the in-memory report values are saved as they
                    // are.
                    SpecificModel.VerbaleBase64 = salvato.VerbaleBase64; SpecificModel.VerbaleSigned = salvato.VerbaleSigned; SpecificModel.VerbaleFilePath = salvato.VerbaleFilePath;
                }
                keyId = base.AddOrUpdate();    // sopralluogo

                if(isNew)
                {
                    // A new inspection gets five subject placeholders, types 0 to 4, each with a
                    // localized type description and linked by the new key.
                    DataStoreSopralluoghi.GetInstance.AddModel(model: new Soggetto(keyId) { Tipo = 0, TipoDescr = Resx.Localization.SubjectType01ArchDesigner }); // Progettisti Architetttura
                    DataStoreSopralluoghi.GetInstance.AddModel(model: new Soggetto(keyId) { Tipo = 1, TipoDescr = Resx.Localization.SubjectType02DesignerEquipment });    // Progettisti Impianti
                    DataStoreSopralluoghi.GetInstance.AddModel(model: new Soggetto(keyId) { Tipo = 2, TipoDescr = Resx.Localization.SubjectType03Builder });    // Costruttori
                    DataStoreSopralluoghi.GetInstance.AddModel(model: new Soggetto(keyId) { Tipo = 3, TipoDescr = Resx.Localization.SubjectType04WorkManager });
                    DataStoreSopralluoghi.GetInstance.AddModel(model: new Soggetto(keyId) { Tipo = 4, TipoDescr = Resx.Localization.SubjectType05TechEnabled });

                    // The building is kept on SpecificModel as well as stored, so later code can
                    // use it without reloading.
                    SpecificModel.Edificio = new Edificio(keyId);
                    DataStoreSopralluoghi.GetInstance.AddModel(model: SpecificModel.Edificio);

                    // The first report gets the same defaults as one added from
                    // RapportiniViewModel and is flagged Primo.
                    var rapportino = new Rapportino { IDSopralluogo = keyId, NumeroPersone = 1, Data = Consts.GetUnixTimestamp(System.DateTime.Today), OreMinuti = "1.00", Ora = new System.TimeSpan(System.DateTime.Now.Hour, System.DateTime.Now.Minute, 0) };
                    rapportino.Primo = true;
                    DataStoreSopralluoghi.GetInstance.AddModel(rapportino);
                }
                
                // All inserts above commit together, so if any of them throws, none remain.
                DataStoreSopralluoghi.GetInstance.EndTransCommit();

                // The selected id and name are set only after a successful commit.
                // RapportiniViewModel reads the id from here.
                StaticUtils.IDSopralluogoSelected = keyId;
                StaticUtils.SopralluogoName = Item.Nome;

                Services.ExchangeService.DocumentFileName = Item.Nome + ".zip";
            }
            catch (Exception)
            {
                // On failure the building reference is cleared so the model does not point at a
                // rolled-back row. The exception is not rethrown.
                SpecificModel.Edificio = null;
                DataStoreSopralluoghi.GetInstance.EndTransRollback();
            }

            return keyId;
        }

        #endregion
        
        #region UpdateMenuItem

        /// <summary>
        /// Update MenuItem con la sua descrizione più il numero di elementi in esso presenti
        /// </summary>
        /// <param name="lastIdClicked"></param>
        public void UpdateMenuItem(int lastIdClicked)
        {
            // Ids 4 and 5 belong to the left menu and 6, 7, 8, 10 and 11 to the right. Any other
            // id (1, 2, 3, 9, 100) finds no entry, and the method returns without a change.
            SopralluogoMenuItem menuItem = null;
            
            List<int> idxsSx = new List<int> { 4, 5 }; // Ids menu Sx
            if (idxsSx.Contains(lastIdClicked))
            {
                menuItem = ListMenuSx.FirstOrDefault(f => f.Id == lastIdClicked);
            }

            List<int> idxsDx = new List<int> { 6, 7, 8, 10, 11 }; // Ids menu Dx
            if (idxsDx.Contains(lastIdClicked))
            {
                menuItem = ListMenuDx.FirstOrDefault(f => f.Id == lastIdClicked);
            }
            
            if (menuItem == null)
                return;

            // Keeps the text before the first '(' and appends the new count. For example, "Unità
            // Immobiliari (3)" splits to "Unità Immobiliari ", keeping the space from the initial
            // format, and with 4 items becomes "Unità Immobiliari (4)".
            string title = menuItem.Title.Split('(')[0];
            // Each case counts the model type that belongs to its entry, for this inspection's
            // key.
            switch (lastIdClicked)
            {
                case 4: // Centrali Elettriche
                    title += string.Format("({0})", DataStoreSopralluoghi.GetInstance.GetCountItems<CentraleElettrica>(Item.KeyId));
                    break;
                case 5: // Centrali Termiche
                    title += string.Format("({0})", DataStoreSopralluoghi.GetInstance.GetCountItems<CentraleTermica>(Item.KeyId));
                    break;
                case 6: // Unità Immobiliari
                    title += string.Format("({0})", DataStoreSopralluoghi.GetInstance.GetCountItems<UnitaImmobiliare>(Item.KeyId));
                    break;
                case 7: // Zone Non Riscaldate
                    title += string.Format("({0})", DataStoreSopralluoghi.GetInstance.GetCountItems<Models.ZonaNonRiscaldata>(Item.KeyId));
                    break;
                case 8: // Rapportini
                    title += string.Format("({0})", DataStoreSopralluoghi.GetInstance.GetCountItems<Models.Rapportino>(Item.KeyId));
                    break;
                case 10: // Gruppi di trasporto
                    title += string.Format("({0})", DataStoreSopralluoghi.GetInstance.GetCountItems<Models.GruppoDiTrasporto>(Item.KeyId));
                    break;
                case 11: // Zone riscaldate non calcolate
                    title += string.Format("({0})", DataStoreSopralluoghi.GetInstance.GetCountItems<Models.ZonaRiscaldataNonCalcolata>(Item.KeyId));
                    break;
            }

            menuItem.Title = title;
        }
        #endregion

        #region InitListMenu
        /// <summary>
        /// Popola le voci del menù della pagina Sopralluogo
        /// </summary>
        public void InitListMenu()
        {
            #region menù sinistra
            // Ids 4 and 5 carry a count suffix in the form " (n)", which UpdateMenuItem later
            // rewrites; ids 1 to 3 have none.
            ListMenuSx = new ObservableRangeCollection<SopralluogoMenuItem>()
            {
                new SopralluogoMenuItem { Id = 1, ImageSource = Consts.SopralluogoIcon, Title = LabelMenuGeolocation },
                new SopralluogoMenuItem { Id = 2, ImageSource = Consts.PeopleIcon, Title = TitlePageSoggetti },
                new SopralluogoMenuItem { Id = 3, ImageSource = Consts.HomeIcon, Title = TitlePanelBuilding },
                new SopralluogoMenuItem { Id = 4, ImageSource = Consts.FlashIcon, Title = ListTitlePowerPlants + string.Format(" ({0})", DataStoreSopralluoghi.GetInstance.GetCountItems<CentraleElettrica>(Item.KeyId)) },
                new SopralluogoMenuItem { Id = 5, ImageSource = Consts.HotIcon, Title = ListTitleTermicPlants + string.Format(" ({0})", DataStoreSopralluoghi.GetInstance.GetCountItems<CentraleTermica>(Item.KeyId)) }
            };

            // Only id 3 is removed, so the phone left menu has four entries and ids 4 and 5 are
            // still found by UpdateMenuItem.
            if (Xamarin.Forms.Device.Idiom == Xamarin.Forms.TargetIdiom.Phone) // L'anagrafica del sopralluogo è riportata in alto nel panel stesso per la versione Tablet
            {
                ListMenuSx.Remove(ListMenuSx.FirstOrDefault(f => f.Id == 3));
            }

            #endregion
            #region menù destra
            // Entries are listed in display order, not id order, so id 10 comes first. All lookups
            // go by Id, not by position.
            ListMenuDx = new ObservableRangeCollection<SopralluogoMenuItem>()
            {
                new SopralluogoMenuItem { Id = 10, ImageSource = Consts.ElevatorIcon, Title = ListTitleGruppiTrasporto + string.Format(" ({0})", DataStoreSopralluoghi.GetInstance.GetCountItems<GruppoDiTrasporto>(Item.KeyId)) },
                new SopralluogoMenuItem { Id = 6, ImageSource = Consts.FloorPlanIcon, Title = ListTitleRealEstateUnits + string.Format(" ({0})", DataStoreSopralluoghi.GetInstance.GetCountItems<UnitaImmobiliare>(Item.KeyId)) },
                new SopralluogoMenuItem { Id = 7, ImageSource = Consts.ColdIcon, Title = LabelMenuUnheatedAreas + string.Format(" ({0})", DataStoreSopralluoghi.GetInstance.GetCountItems<Models.ZonaNonRiscaldata>(Item.KeyId)) },
                new SopralluogoMenuItem { Id = 11, ImageSource = Consts.BusinessIcon, Title = LabelMenuZoneRiscaldateNonCalcolate + string.Format(" ({0})", DataStoreSopralluoghi.GetInstance.GetCountItems<Models.ZonaRiscaldataNonCalcolata>(Item.KeyId)) },
                new SopralluogoMenuItem { Id = 8, ImageSource = Consts.AgendaIcon, Title = TitlePageRapportini + string.Format(" ({0})", DataStoreSopralluoghi.GetInstance.GetCountItems<Models.Rapportino>(Item.KeyId)) }
            };
            ListMenuDx.Add(new SopralluogoMenuItem { Id = 9, ImageSource = Consts.CollectionsIcon, Title = LabelMenuPicturesGallery }); // Foto e documenti non devono avere il conteggio
            // The report entry, id 100, also has no count and is not handled by UpdateMenuItem.
            ListMenuDx.Add(new SopralluogoMenuItem { Id = 100, ImageSource = Consts.ReportIcon, Title = LabelMenuVerbale });
            #endregion

            // List height is the item height times the entry count. A phone uses 45 per item, so 4
            // left entries give 180. Other devices use 75, so 7 right entries give 525.
            int itemHeight;
            if (Xamarin.Forms.Device.Idiom == Xamarin.Forms.TargetIdiom.Phone) // Phone
            {
                itemHeight = 45;
            }
            else
            {
                itemHeight = 75;
            }

            // The heights are computed after the phone removal and the two appended entries, so
            // they match the final entry counts.
            ListSxHeight = itemHeight * ListMenuSx.Count;
            ListDxHeight = itemHeight * ListMenuDx.Count;
        }
        #endregion
    }
}
