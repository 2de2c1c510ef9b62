/*
 * Abstract base for distribution view models whose visibility flags come in two groups, suffixed
 * Risc and Raffr, that subclasses implement along with popup layout switching and fluid refresh.
 * This class holds the computed RendimentoDistribuzione and derives the building's floor count,
 * which NumeroPianiToIndexProspetto23 turns into a table index through ConstsCentraleTermica.
 */
using AppSopralluoghi.Models;
using AppSopralluoghi.Services;
using AppSopralluoghi.Statics;
using AppSopralluoghi.ViewModels.Sopralluoghi;

namespace AppSopralluoghi.ViewModels.CentraliUnita
{
    public abstract class DistribuzioneViewModel : ItemDetailViewModel
    {
        double rendimentoDistribuzione;

        public abstract bool ShowDistrAriaRisc { get; set; }
        public abstract bool ShowDistrAcquaRisc { get; set; }
        public abstract bool ShowPortataRisc { get; set; }
        public abstract bool ShowMetodoCalcoloPerditeERendimentoDistribuzioneRisc { get; set; }
        public abstract bool ShowPerditeSemplificatoRisc { get; set; }
        public abstract bool ShowPerditeAusiliariRisc { get; set; }
        public abstract bool ShowPopupRendimentoRiscCentralizzatoDistrOrizz { get; set; }

        public abstract void UpdatePopupRendimentoLayout(PopupRendimentoType tipo);
        
        public abstract void UpdateFluidi();

        public abstract bool ShowDistrAriaRaffr { get; set; }
        public abstract bool ShowDistrAcquaRaffr { get; set; }
        public abstract bool ShowPortataRaffr { get; set; }
        public abstract bool ShowMetodoCalcoloPerditeERendimentoDistribuzioneRaffr { get; set; }
        public abstract bool ShowPerditeSemplificatoRaffr { get; set; }
        public abstract bool ShowValoriImpostatiPerLutenza { get; set; }

        public PopupRendimentoType TipoRendimentoDistribuzione { get; set; }

        public int NumeroPianiEdificio
        {
            get
            {
                // Each read builds a fresh EdificioViewModel from the building of the sopralluogo
                // that StaticUtils.IDSopralluogoSelected names at that moment. The value therefore
                // follows the current selection, and every read costs a data-store lookup.
                var edificioViewModel = new EdificioViewModel(DataStoreSopralluoghi.GetInstance.GetEdificioOfSopralluogo(StaticUtils.IDSopralluogoSelected), false, null);
                return edificioViewModel.NumeroPiani;
            }
        }

        public int NumeroPianiToIndexProspetto23
        {
            get => ConstsCentraleTermica.ConvertPianiToProspetto23Index(NumeroPianiEdificio);
        }

        public double RendimentoDistribuzione
        {
            get => rendimentoDistribuzione;
            set => SetProperty(ref rendimentoDistribuzione, value);
        }

        public DistribuzioneViewModel(Item item, bool isNew, ItemsViewModel listViewModel = null) : base(item, isNew, listViewModel)
        {
            // This call runs the subclass override before the subclass's own constructor body, so
            // an override can rely only on state set by base constructors.
            UpdateFluidi();
        }
    }
}
