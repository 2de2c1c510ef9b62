/*
 * Edits one transport plant. The constructor picks the argano options and the height-difference
 * label from tipologia and tipologiaImpianto. For new plants it also seeds the name, the
 * linked-lift count and v. AddOrUpdate sets Detail for new plants and, for types outside the lift
 * group, packs the twelve monthly operating-day values into d. The Update methods re-read the
 * model on each call and publish through properties, so they can be run again after those fields
 * change. The Show and enable flags are only stored here.
 */
using System;
using System.Collections.Generic;
using System.Collections.Specialized;
using AppSopralluoghi.Helpers;
using AppSopralluoghi.Models;
using AppSopralluoghi.Services;
using System.Linq;
using AppSopralluoghi.Resx;
using AppSopralluoghi.Statics;

namespace AppSopralluoghi.ViewModels.GruppiTrasporto
{
    public class ImpiantoDiTrasportoViewModel : ItemDetailViewModel
    {
        /// <summary>
        /// Set in the constructor before any Update call, since all of them read it.
        /// </summary>
        ImpiantoDiTrasporto SpecificModel;
        public Dictionary<int, string> ListaPresenzaArgano { get; private set; }
        public Dictionary<int, string> ListaTipoImpiantoScalaMobile { get; private set; }

        /// <summary>
        /// Casts the stored int directly, so values outside the enum still produce a Tipo.
        /// </summary>
        public TipoImpiantoTrasporto Tipo => (TipoImpiantoTrasporto)SpecificModel.tipologia;

        /// <summary>
        /// True for Ascensore, Montacarichi and Montascale. Every other type gets the non-lift
        /// defaults and the monthly-day string.
        /// </summary>
        public bool IsAscensore => new List<TipoImpiantoTrasporto> { TipoImpiantoTrasporto.Ascensore, TipoImpiantoTrasporto.Montacarichi, TipoImpiantoTrasporto.Montascale }.Contains(Tipo);

        bool showArgano;
        public bool ShowArgano
        {
            get { return showArgano; }
            set { SetProperty(ref showArgano, value); }
        }

        bool showMassaBilanciamento;
        public bool ShowMassaBilanciamento
        {
            get { return showMassaBilanciamento; }
            set { SetProperty(ref showMassaBilanciamento, value); }
        }

        bool showCollegamentoInGruppo;
        public bool ShowCollegamentoInGruppo
        {
            get { return showCollegamentoInGruppo; }
            set { SetProperty(ref showCollegamentoInGruppo, value); }
        }

		bool isTipologiaImpiantoEnabled;
        public bool IsTipologiaImpiantoEnabled
        {
            get { return isTipologiaImpiantoEnabled; }
            set { SetProperty(ref isTipologiaImpiantoEnabled, value); }
        }

        string textLabelDislivello;
        public string TextLabelDislivello
        {
            get { return textLabelDislivello; }
            set { SetProperty(ref textLabelDislivello, value); }
        }

        bool showAngoloInclinazione;
        public bool ShowAngoloInclinazione
        {
            get { return showAngoloInclinazione; }
            set { SetProperty(ref showAngoloInclinazione, value); }
        }

        public ImpiantoDiTrasportoViewModel(Item item, bool isNew, ItemsViewModel listViewModel = null)
            : base(item, isNew, listViewModel)
        {
            SpecificModel = (ImpiantoDiTrasporto)item;
            UpdateListaPresenzaArgano();
            UpdateLabelDislivello();

            if (IsNew)
            {
                // tipologia must be a key of TipoImpiantoTrasporto_IT, or the lookup throws.
                SpecificModel.Nome = ConstsGruppoTrasporto.TipoImpiantoTrasporto_IT[SpecificModel.tipologia];
                List<TipoImpiantoTrasporto> tipiDueAscensoriCollegati = new List<TipoImpiantoTrasporto>
                {
                    TipoImpiantoTrasporto.Ascensore,
                    TipoImpiantoTrasporto.Montacarichi
                };
                // Montascale is left out here even though it counts as IsAscensore, so it keeps
                // whatever numeroAscensoriCollegati it already has.
                if (tipiDueAscensoriCollegati.Contains(Tipo))
                    SpecificModel.numeroAscensoriCollegati = 1;

                // Non-lift types start with v set to 0.5.
                if (!IsAscensore)
                    SpecificModel.v = 0.5;
            }
        }

        protected override void AddModelToList(Item item)
        {
            if (IsNew)
            {
                // A one-element collection lets AddRange raise a single Add notification on the
                // owning list.
                var list2 = new ObservableRangeCollection<ImpiantoDiTrasporto> { SpecificModel };
                ListViewModel?.Items.AddRange(list2, NotifyCollectionChangedAction.Add);
            }
        }

        public override int AddOrUpdate()
        {
            if (IsNew)
            {
                Item.Detail = ConstsGruppoTrasporto.TipoImpiantoTrasporto_IT[SpecificModel.tipologia];
            }

            // Months run from January to December, so each value sits at a fixed position. For
            // example, 22 days in January and 8 in February make d start with "22 8".
            if (!IsAscensore)
            {
                string scale = "";
                scale += GetGiornoFunzionamento(SpecificModel.giorniFunzGen);
                scale += GetGiornoFunzionamento(SpecificModel.giorniFunzFeb);
                scale += GetGiornoFunzionamento(SpecificModel.giorniFunzMar);
                scale += GetGiornoFunzionamento(SpecificModel.giorniFunzApr);
                scale += GetGiornoFunzionamento(SpecificModel.giorniFunzMag);
                scale += GetGiornoFunzionamento(SpecificModel.giorniFunzGiu);
                scale += GetGiornoFunzionamento(SpecificModel.giorniFunzLug);
                scale += GetGiornoFunzionamento(SpecificModel.giorniFunzAgo);
                scale += GetGiornoFunzionamento(SpecificModel.giorniFunzSet);
                scale += GetGiornoFunzionamento(SpecificModel.giorniFunzOtt);
                scale += GetGiornoFunzionamento(SpecificModel.giorniFunzNov);
                scale += GetGiornoFunzionamento(SpecificModel.giorniFunzDic);
                SpecificModel.d = scale;
            }
            return base.AddOrUpdate();
        }

        string GetGiornoFunzionamento(double val)
        {
            // Values above 9 are written as they are, and the rest get a leading space, so 5
            // becomes " 5". Whole numbers from 0 to 99 therefore take two characters. A fractional
            // value such as 7.5 becomes " 7.5" in the current culture, which widens its slot.
            if(val > 9)
            return val.ToString();
            else return " "+val.ToString();
        }


        public void UpdateListaPresenzaArgano()
        {
            // tipologia 2 takes PresenzaArganoMontascale_IT regardless of tipologiaImpianto.
            // Otherwise, tipologiaImpianto 1 selects PresenzaArganoAFuneConArganoAgganciato_IT,
            // and any other value selects PresenzaArganoAFuneConContrappeso_IT.
            if (SpecificModel.tipologia == 2)
            {
                ListaPresenzaArgano = ConstsGruppoTrasporto.PresenzaArganoMontascale_IT;
            }
            else
            {
                if (SpecificModel.tipologiaImpianto == 1)
                {
                    ListaPresenzaArgano = ConstsGruppoTrasporto.PresenzaArganoAFuneConArganoAgganciato_IT;
                }
                else
                {
                    ListaPresenzaArgano = ConstsGruppoTrasporto.PresenzaArganoAFuneConContrappeso_IT;
                }
            }
        }

        public void UpdateListaTipologiaImpianto()
        {
            // ToDictionary copies the shared table, so removing key 0 never alters it. Key 0 stays
            // only when tipologia is 4. The property is null until this method is first called,
            // because the constructor does not call it.
            ListaTipoImpiantoScalaMobile = ConstsGruppoTrasporto.TipologiaImpiantoScaleMobili_IT.ToDictionary(entry => entry.Key, entry => entry.Value);
            if (SpecificModel.tipologia != 4)
            {
                ListaTipoImpiantoScalaMobile.Remove(0);
            }
        }

        public void UpdateLabelDislivello()
        {
            // tipologiaImpianto 2 uses the horizontal label, and any other value uses the default
            // one.
            if (SpecificModel.tipologiaImpianto == 2)
            {
                TextLabelDislivello = Resx.Localization.DataLabelDislivelloOrizzontale;
            }
            else
            {
                TextLabelDislivello = Resx.Localization.DataLabelDislivello;
            }
        }

    }
}
