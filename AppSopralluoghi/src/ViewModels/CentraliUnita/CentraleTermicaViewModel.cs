/*
 * Backs the edit form of a thermal plant (CentraleTermica). It loads or creates the plant's
 * generator and storage collections, then derives many bool visibility flags from the model's
 * service type, carrier fluids and calculation methods, so the view shows only the rows that
 * apply. The model receives delegates to three refresh methods, and the constructor runs each of
 * them once so the flags match the loaded values. UpdateListaServizi narrows the selectable
 * service types to those compatible with the generators already attached. On save it seeds a
 * detail text for new plants, and VerifyCentraliNelleZone unlinks zones whose service the plant no
 * longer offers.
 */
using System;
using System.Collections.Generic;
using System.Linq;
using System.Collections.Specialized;
using System.Windows.Input;

using Xamarin.Forms;

using AppSopralluoghi.Models;
using AppSopralluoghi.Services;
using AppSopralluoghi.Helpers;
using AppSopralluoghi.Pages.CentraliUnita;
using AppSopralluoghi.Statics;
using AppSopralluoghi.Resx;

namespace AppSopralluoghi.ViewModels.CentraliUnita
{
    /// <summary>
    /// Many flags below override base declarations, so base-class code that reads them gets this
    /// class's backing fields.
    /// </summary>
    public class CentraleTermicaViewModel : DistribuzioneViewModel
    {
        #region Specific

        /// <summary>
        /// Modello per il binding con la view
        /// </summary>
        private CentraleTermica SpecificModel
        {
            // The cast uses as, so this is null if Item is not a CentraleTermica; every method
            // here dereferences it without a check, so this view model must be built over a
            // CentraleTermica.
            get { return Item as CentraleTermica; }
        }

        /// <summary>
        /// Service-type options keyed by code. The constructor sets them once through
        /// UpdateListaServizi, either to the shared TipoServizio_IT table or to a pruned copy of
        /// it.
        /// </summary>
        public Dictionary<int, string> ListaServiziDisponibili { get; private set; }

        #endregion


        /// <summary>
        /// isNew chooses between loading the child collections from the store by Item.KeyId and
        /// starting with empty ones; listViewModel is optional and is used only by AddModelToList.
        /// </summary>
        public CentraleTermicaViewModel(Item item, bool isNew, ItemsViewModel listViewModel = null)
            : base(item, isNew, listViewModel)
        {
            // An existing plant has a key, so its generators and storages are fetched; the model's
            // collections are replaced, not appended to.
            if (!isNew)
            {
                SpecificModel.GeneratoriTermici = new ObservableRangeCollection<GeneratoreTermico>(DataStoreSopralluoghi.GetInstance.GetAllGeneratoriOfCentraleTermica(Item.KeyId));
                SpecificModel.Accumuli = new ObservableRangeCollection<Accumulo>(DataStoreSopralluoghi.GetInstance.GetAllAccumuliOfCentraleTermica(Item.KeyId));
            }
            else
            {
                // A new plant has nothing stored yet, but the empty collections must still exist
                // because UpdateListaServizi reads GeneratoriTermici.Count below.
                SpecificModel.GeneratoriTermici = new ObservableRangeCollection<GeneratoreTermico>();
                SpecificModel.Accumuli = new ObservableRangeCollection<Accumulo>();
            }

            // The model keeps delegates to the three refresh methods, so it can invoke them to
            // recompute the flags through this view model.
            SpecificModel.OnTipoServizioUpdate = new Action(UpdateTipoServizio);
            SpecificModel.OnMetodoTempMandRitUpdate = new Action(UpdateMetodoTempMandRit);
            SpecificModel.OnMetodoCalcPerditeUpdate = new Action(UpdateMetodoCalcoloPerdite);

            // Applies every rule once with the current values; UpdateListaServizi comes last
            // because it needs the child collections set above.
            UpdateTipoServizio();
            UpdateMetodoTempMandRit();
            UpdateMetodoCalcoloPerdite();
            UpdateListaServizi();
        }


        /// <summary>
        /// Splits the service type into heating, cooling and hot water; each flag drives both the
        /// distribution section and its metering section. Each direct-metering row also needs the
        /// model's matching metering switch, and it reads the flag just assigned above it, so the
        /// order of assignments matters. Example: a heating-only type with
        /// ContabilizzazioneDelCalore true shows the heating section, its metering and its direct
        /// metering, and hides every cooling and hot water row.
        /// </summary>
        void UpdateTipoServizio()
        {
            ShowHeatingDistribution = ShowContabilizzazioneCalore = ConstsCentraleTermica.HasHeating(SpecificModel.TipoServizio);
            ShowCoolingDistribution = ShowContabilizzazioneFreddo = ConstsCentraleTermica.HasCooling(SpecificModel.TipoServizio);
            ShowAcsDistribution = ShowContabilizzazioneAcs = ConstsCentraleTermica.HasAcs(SpecificModel.TipoServizio);

            ShowContabilizzazioneDirettaCalore = ShowContabilizzazioneCalore && SpecificModel.ContabilizzazioneDelCalore;
            ShowContabilizzazioneDirettaFreddo = ShowContabilizzazioneFreddo && SpecificModel.ContabilizzazioneDelFreddo;
            ShowContabilizzazioneDirettaAcs = ShowContabilizzazioneAcs && SpecificModel.ContabilizzazioneAcs;
        }

        /// <summary>
        /// Chooses air or water distribution rows from each carrier fluid, separately for heating
        /// and cooling; HasAir and HasWater are tested independently rather than as alternatives.
        /// </summary>
        public override void UpdateFluidi()
        {
            ShowDistrAriaRisc = ConstsCentraleTermica.HasAir(SpecificModel.FluidoTermovettoreRisc);
            ShowDistrAcquaRisc = ConstsCentraleTermica.HasWater(SpecificModel.FluidoTermovettoreRisc);
            ShowDistrAriaRaffr = ConstsCentraleTermica.HasAir(SpecificModel.FluidoTermovettoreRaffr);
            ShowDistrAcquaRaffr = ConstsCentraleTermica.HasWater(SpecificModel.FluidoTermovettoreRaffr);
        }

        /// <summary>
        /// The carrier flow row shows only when the supply/return temperature method is 0 or 3; any
        /// other value hides it, for heating and for cooling separately.
        /// </summary>
        void UpdateMetodoTempMandRit()
        {
            List<int> selection = new List<int> { 0, 3 };

            ShowPortataRisc = selection.Contains(SpecificModel.MetodoCalcoloTemperatureMandRitRisc);
            ShowPortataRaffr = selection.Contains(SpecificModel.MetodoCalcoloTemperatureMandRitRaffr);
        }

        void UpdateMetodoCalcoloPerdite()
        {
            // The heating simplified row also depends on
            // ShowMetodoCalcoloPerditeERendimentoDistribuzioneRisc, which the plant's panel sets.
            ShowPerditeSemplificatoRisc = ShowMetodoCalcoloPerditeERendimentoDistribuzioneRisc && SpecificModel.MetodoCalcoloPerditeRisc == 2;
            // Unlike heating, the hot water and cooling simplified rows depend only on their
            // method being 2.
            ShowPerditeSemplificatoAcs = SpecificModel.MetodoCalcoloPerditeAcs == 2;
            ShowPerditeSemplificatoRaffr = SpecificModel.MetodoCalcoloPerditeRaffr == 2;

            // Auxiliary heating losses appear for any method above 0, and hot water losses only
            // for method 1. Example: MetodoCalcoloPerditeRisc 2 shows the auxiliaries and, if the
            // panel flag is on, the simplified heating row.
            ShowPerditeAusiliariRisc = SpecificModel.MetodoCalcoloPerditeRisc > 0;
            ShowPerditeAcs = SpecificModel.MetodoCalcoloPerditeAcs == 1;
        }

        /// <summary>
        /// Restricts the service choices so the plant cannot be set to a type that lacks a service
        /// its generators provide.
        /// </summary>
        private void UpdateListaServizi()
        {
            // With no generators there is no constraint, so the shared table is used as is and
            // nothing is removed from it.
            if (SpecificModel.GeneratoriTermici.Count == 0)
                ListaServiziDisponibili = ConstsCentraleTermica.TipoServizio_IT;
            else
            {
                // Works on a copy because entries are removed below; removing them from the shared
                // TipoServizio_IT would shrink the list for every plant.
                ListaServiziDisponibili = ConstsCentraleTermica.TipoServizio_IT.ToDictionary(pair => pair.Key, pair => pair.Value);

                // Each flag becomes true as soon as at least one generator offers that service.
                bool hasHeating = false;
                bool hasAcs = false;
                bool hasCooling = false;
                foreach (GeneratoreTermico generatore in SpecificModel.GeneratoriTermici)
                {
                    // Il gendo 2 usa i servizi della centrale termica, gli altri quelli del generatore termico
                    if (generatore.TipoGeneratoreTermico == (int)Models.TipoGeneratoreTermico.PompaDiCalore)
                    {
                        // Heat pump service codes are read with the plant's helpers and can
                        // contribute cooling.
                        hasHeating |= ConstsCentraleTermica.HasHeating(generatore.ServiziGeneratoreTermico);
                        hasAcs |= ConstsCentraleTermica.HasAcs(generatore.ServiziGeneratoreTermico);
                        hasCooling |= ConstsCentraleTermica.HasCooling(generatore.ServiziGeneratoreTermico);
                    }
                    else
                    {
                        // Other generators use the generator helpers and never set hasCooling, so
                        // they never force cooling into the plant's type.
                        hasHeating |= ConstsGeneratoreTermico.HasHeating(generatore.ServiziGeneratoreTermico);
                        hasAcs |= ConstsGeneratoreTermico.HasAcs(generatore.ServiziGeneratoreTermico);
                    }
                }

                // Keys are collected first and removed in a second loop, because removing from a
                // Dictionary while enumerating it throws InvalidOperationException.
                List<int> servicesToRemove = new List<int>();
                foreach (KeyValuePair<int, string> pair in ListaServiziDisponibili)
                {
                    // An option is dropped if it lacks any service that some generator provides.
                    // Example: one heat pump offering heating and cooling sets hasHeating and
                    // hasCooling, so only options with both heating and cooling remain, with or
                    // without hot water.
                    if ((hasHeating && !ConstsCentraleTermica.HasHeating(pair.Key)) ||
                        (hasAcs && !ConstsCentraleTermica.HasAcs(pair.Key)) ||
                        (hasCooling && !ConstsCentraleTermica.HasCooling(pair.Key)))
                    {
                        servicesToRemove.Add(pair.Key);
                    }
                }

                foreach (int key in servicesToRemove)
                {
                    ListaServiziDisponibili.Remove(key);
                }
            }
        }

        /// <summary>
        /// Only a new plant is pushed into the owning list; the null-conditional skips this step
        /// when no list view model was passed in.
        /// </summary>
        protected override void AddModelToList(Item item)
        {
            if (IsNew)
            {
                // AddRange takes a collection, so the single plant is wrapped in a one-element
                // ObservableRangeCollection and added with an Add notification.
                ObservableRangeCollection<CentraleTermica> list = new ObservableRangeCollection<CentraleTermica>
                {
                    item as CentraleTermica
                };
                ListViewModel?.Items.AddRange(list, NotifyCollectionChangedAction.Add);
                
            }
        }

        /// <summary>
        /// For a new plant, the detail line starts as zero generators and zero storages, built from
        /// localized short labels; it is set before the base call so the base sees it.
        /// </summary>
        public override int AddOrUpdate()
        {
            if (IsNew)
            {
                Item.Detail = $"0 { Localization.LabelShortGenerators}," +
                    $"0 {Localization.LabelShortAccumulators}";
            }

            return base.AddOrUpdate();
        }

        /// <summary>
        /// Unlinks zones of the selected survey from this plant for each service its TipoServizio
        /// no longer includes, saves each zone immediately, and returns the names of the affected
        /// zones.
        /// </summary>
        public List<string> VerifyCentraliNelleZone()
        {
            List<string> tmp = new List<string>();
            IEnumerable<Zona> list = DataStoreSopralluoghi.GetInstance.GetAllItems<Zona>(StaticUtils.IDSopralluogoSelected);
            foreach (Zona zona in list)
            {
                // Each of the three links is checked on its own, so a zone linked for two dropped
                // services is saved twice and its name appears twice. Example: a zone using this
                // plant for heating and hot water, after the type becomes cooling only, gets both
                // ids set to 0 and is listed twice.
                if (zona.IDCentraleTermicaRiscaldamento == SpecificModel.KeyId && !ConstsCentraleTermica.HasHeating(SpecificModel.TipoServizio))
                {
                    // Setting the id to 0 removes this zone's reference to the plant for that
                    // service.
                    zona.IDCentraleTermicaRiscaldamento = 0;
                    DataStoreSopralluoghi.GetInstance.UpdateModel(zona);
                    tmp.Add(zona.Nome);
                }

                if (zona.IDCentraleTermicaACS == SpecificModel.KeyId && !ConstsCentraleTermica.HasAcs(SpecificModel.TipoServizio))
                {
                    zona.IDCentraleTermicaACS = 0;
                    DataStoreSopralluoghi.GetInstance.UpdateModel(zona);
                    tmp.Add(zona.Nome);
                }

                if (zona.IDCentraleTermicaRaffrescamento == SpecificModel.KeyId && !ConstsCentraleTermica.HasCooling(SpecificModel.TipoServizio))
                {
                    zona.IDCentraleTermicaRaffrescamento = 0;
                    DataStoreSopralluoghi.GetInstance.UpdateModel(zona);
                    tmp.Add(zona.Nome);
                }

            }

            // The list is empty when no zone needed changing.
            return tmp;
        }



        #region Graphic

        #region Property visibility

        #region ContabilizzazioneCalore

        /// <summary>
        /// Metering flags default to false; in this class only UpdateTipoServizio assigns them.
        /// </summary>
        bool showContabilizzazioneCalore = false;
        public bool ShowContabilizzazioneCalore
        {
            get { return showContabilizzazioneCalore; }
            set { SetProperty(ref showContabilizzazioneCalore, value); }
        }

        bool showContabilizzazioneDirettaCalore = false;
        public bool ShowContabilizzazioneDirettaCalore
        {
            get { return showContabilizzazioneDirettaCalore; }
            set { SetProperty(ref showContabilizzazioneDirettaCalore, value); }
        }

        #endregion

        #region ContabilizzazioneFreddo

        bool showContabilizzazioneFreddo = false;
        public bool ShowContabilizzazioneFreddo
        {
            get { return showContabilizzazioneFreddo; }
            set { SetProperty(ref showContabilizzazioneFreddo, value); }
        }

        bool showContabilizzazioneDirettaFreddo = false;
        public bool ShowContabilizzazioneDirettaFreddo
        {
            get { return showContabilizzazioneDirettaFreddo; }
            set { SetProperty(ref showContabilizzazioneDirettaFreddo, value); }
        }

        #endregion

        #region ContabilizzazioneAcs

        bool showContabilizzazioneAcs = false;
        public bool ShowContabilizzazioneAcs
        {
            get { return showContabilizzazioneAcs; }
            set { SetProperty(ref showContabilizzazioneAcs, value); }
        }

        bool showContabilizzazioneDirettaAcs = false;
        public bool ShowContabilizzazioneDirettaAcs
        {
            get { return showContabilizzazioneDirettaAcs; }
            set { SetProperty(ref showContabilizzazioneDirettaAcs, value); }
        }

        #endregion

        /// <summary>
        /// Overrides the base property with its own backing field; this class never assigns it, so
        /// its value comes from outside.
        /// </summary>
        bool _ShowValoriImpostatiPerLutenza = false;
        public override bool ShowValoriImpostatiPerLutenza
        {
            get { return _ShowValoriImpostatiPerLutenza; }
            set { SetProperty(ref _ShowValoriImpostatiPerLutenza, value); }
        }

        /// <summary>
        /// The heating, cooling and hot water section flags are set in UpdateTipoServizio, together
        /// with their metering flags.
        /// </summary>
        bool showHeatingDistribution = false;
        public bool ShowHeatingDistribution
        {
            get { return showHeatingDistribution; }
            set { SetProperty(ref showHeatingDistribution, value); }
        }


        #region Riscaldamento

        /// <summary>
        /// Set by UpdateFluidi from the heating carrier fluid.
        /// </summary>
        bool showDistrAriaRisc = false;
        /// <summary>
        /// Mostra distribuzione aria
        /// </summary>
        public override bool ShowDistrAriaRisc
        {
            get { return showDistrAriaRisc; }
            set { SetProperty(ref showDistrAriaRisc, value); }
        }

        bool showDistrAcquaRisc = false;
        /// <summary>
        /// Mostra distribuzione acqua
        /// </summary>
        public override bool ShowDistrAcquaRisc
        {
            get { return showDistrAcquaRisc; }
            set { SetProperty(ref showDistrAcquaRisc, value); }
        }

        /// <summary>
        /// Set by UpdateMetodoTempMandRit from the heating temperature method.
        /// </summary>
        bool showPortataRisc = false;
        /// <summary>
        /// Mostra riga portata termovettore
        /// </summary>
        public override bool ShowPortataRisc
        {
            get { return showPortataRisc; }
            set { SetProperty(ref showPortataRisc, value); }
        }

        /// <summary>
        /// This class never assigns it, yet UpdateMetodoCalcoloPerdite reads it, so changing it
        /// alone does not refresh ShowPerditeSemplificatoRisc until that method runs again.
        /// </summary>
        bool showMetodoCalcoloPerditeERendimentoDistribuzioneRisc = false;
        /// <summary>
        /// Mostra riga metodo calcolo perdite e rendimento distribuzione
        /// </summary>
        public override bool ShowMetodoCalcoloPerditeERendimentoDistribuzioneRisc
        {
            get { return showMetodoCalcoloPerditeERendimentoDistribuzioneRisc; }
            set { SetProperty(ref showMetodoCalcoloPerditeERendimentoDistribuzioneRisc, value); }
        }

        bool showPerditeSemplificatoRisc = false;
        /// <summary>
        /// Mostra riga perdite semplificato
        /// </summary>
        public override bool ShowPerditeSemplificatoRisc
        {
            get { return showPerditeSemplificatoRisc; }
            set { SetProperty(ref showPerditeSemplificatoRisc, value); }
        }

        /// <summary>
        /// UpdatePopupRendimentoLayout clears all three popup flags before raising one, so at most
        /// one of them is true after that call.
        /// </summary>
        bool showPopupRendimentoRisc = false;
        /// <summary>
        /// Mostra popup per il rendimento della distribuzione Riscaldamento
        /// </summary>
        public bool ShowPopupRendimentoRisc
        {
            get { return showPopupRendimentoRisc; }
            set { SetProperty(ref showPopupRendimentoRisc, value); }
        }

        /// <summary>
        /// Overrides a base flag and is not assigned in this class.
        /// </summary>
        bool showPopupRendimentoRiscCentralizzatoDistrOrizz = false;
        /// <summary>
        /// Mostra popup per il rendimento della distribuzione Riscaldamento
        /// </summary>
        public override bool ShowPopupRendimentoRiscCentralizzatoDistrOrizz
        {
            get { return showPopupRendimentoRiscCentralizzatoDistrOrizz; }
            set { SetProperty(ref showPopupRendimentoRiscCentralizzatoDistrOrizz, value); }
        }

        /// <summary>
        /// Set by UpdateMetodoCalcoloPerdite whenever the heating loss method is above 0.
        /// </summary>
        bool _ShowPerditeAusiliariRisc = false;
        /// <summary>
        /// Mostra le perdite degli ausiliari
        /// </summary>
        public override bool ShowPerditeAusiliariRisc
        {
            get { return _ShowPerditeAusiliariRisc; }
            set { SetProperty(ref _ShowPerditeAusiliariRisc, value); }
        }

        #endregion

        #region Raffrescamento

        /// <summary>
        /// Set by UpdateTipoServizio when the service type includes cooling.
        /// </summary>
        bool showCoolingDistribution = false;
        public bool ShowCoolingDistribution
        {
            get { return showCoolingDistribution; }
            set { SetProperty(ref showCoolingDistribution, value); }
        }

        bool showDistrAriaRaffr = false;
        /// <summary>
        /// Mostra distribuzione aria
        /// </summary>
        public override bool ShowDistrAriaRaffr
        {
            get { return showDistrAriaRaffr; }
            set { SetProperty(ref showDistrAriaRaffr, value); }
        }

        bool showDistrAcquaRaffr = false;
        /// <summary>
        /// Mostra distribuzione acqua
        /// </summary>
        public override bool ShowDistrAcquaRaffr
        {
            get { return showDistrAcquaRaffr; }
            set { SetProperty(ref showDistrAcquaRaffr, value); }
        }

        bool showPortataRaffr = false;
        /// <summary>
        /// Mostra riga portata termovettore
        /// </summary>
        public override bool ShowPortataRaffr
        {
            get { return showPortataRaffr; }
            set { SetProperty(ref showPortataRaffr, value); }
        }

        /// <summary>
        /// The cooling counterpart is not assigned in this class, and unlike the heating one,
        /// UpdateMetodoCalcoloPerdite does not read it.
        /// </summary>
        bool showMetodoCalcoloPerditeERendimentoDistribuzioneRaffr = false;
        /// <summary>
        /// Mostra riga metodo calcolo perdite e rendimento distribuzione
        /// </summary>
        public override bool ShowMetodoCalcoloPerditeERendimentoDistribuzioneRaffr
        {
            get { return showMetodoCalcoloPerditeERendimentoDistribuzioneRaffr; }
            set { SetProperty(ref showMetodoCalcoloPerditeERendimentoDistribuzioneRaffr, value); }
        }

        bool showPerditeSemplificatoRaffr = false;
        /// <summary>
        /// Mostra riga perdite semplificato
        /// </summary>
        public override bool ShowPerditeSemplificatoRaffr
        {
            get { return showPerditeSemplificatoRaffr; }
            set { SetProperty(ref showPerditeSemplificatoRaffr, value); }
        }

        bool showPopupRendimentoRaffr = false;
        /// <summary>
        /// Mostra popup per il rendimento della distribuzione Raffrescamento
        /// </summary>
        public bool ShowPopupRendimentoRaffr
        {
            get { return showPopupRendimentoRaffr; }
            set { SetProperty(ref showPopupRendimentoRaffr, value); }
        }

        #endregion

        #region Acs

        bool showAcsDistribution = false;
        public bool ShowAcsDistribution
        {
            get { return showAcsDistribution; }
            set { SetProperty(ref showAcsDistribution, value); }
        }

        /// <summary>
        /// True only when the hot water loss method is 1.
        /// </summary>
        bool showPerditeAcs = false;
        public bool ShowPerditeAcs
        {
            get { return showPerditeAcs; }
            set { SetProperty(ref showPerditeAcs, value); }
        }

        bool showPopupRendimentoAcs = false;
        /// <summary>
        /// Mostra popup per il rendimento della distribuzione Acs
        /// </summary>
        public bool ShowPopupRendimentoAcs
        {
            get { return showPopupRendimentoAcs; }
            set { SetProperty(ref showPopupRendimentoAcs, value); }
        }

        /// <summary>
        /// True when the hot water loss method is 2; it is checked independently, so with method 1
        /// ShowPerditeAcs is on and this flag is off.
        /// </summary>
        bool showPerditeSemplificatoAcs = false;
        /// <summary>
        /// Mostra riga perdite semplificato
        /// </summary>
        public bool ShowPerditeSemplificatoAcs
        {
            get { return showPerditeSemplificatoAcs; }
            set { SetProperty(ref showPerditeSemplificatoAcs, value); }
        }

        #endregion

        #endregion        

        /// <summary>
        /// Records the requested type, hides all three popups, then shows the matching one and
        /// copies that service's stored efficiency into RendimentoDistribuzione. Example: Acs shows
        /// only the hot water popup, with RendimentoDistribuzioneAcs loaded. Any other enum value
        /// leaves every popup hidden and RendimentoDistribuzione unchanged.
        /// </summary>
        public override void UpdatePopupRendimentoLayout(PopupRendimentoType tipo)
        {
            TipoRendimentoDistribuzione = tipo;

            ShowPopupRendimentoRisc = false;
            ShowPopupRendimentoAcs = false;
            ShowPopupRendimentoRaffr = false;

            switch (tipo)
            {
                case PopupRendimentoType.Riscaldamento:
                    RendimentoDistribuzione = SpecificModel.RendimentoDistribuzioneRisc;
                    ShowPopupRendimentoRisc = true;
                    break;

                case PopupRendimentoType.Acs:
                    RendimentoDistribuzione = SpecificModel.RendimentoDistribuzioneAcs;
                    ShowPopupRendimentoAcs = true;
                    break;

                case PopupRendimentoType.Raffrescamento:
                    RendimentoDistribuzione = SpecificModel.RendimentoDistribuzioneRaffr;
                    ShowPopupRendimentoRaffr = true;
                    break;

                default:
                    break;
            }
        }

        /// <summary>
        /// Lista delle centrali elettriche per il binding
        /// </summary>
        public IEnumerable<CentraleElettrica> CentraliElettriche { get { return DataStoreSopralluoghi.GetInstance.GetAllItems<CentraleElettrica>(StaticUtils.IDSopralluogoSelected); } }

        
        #endregion

    }
}
