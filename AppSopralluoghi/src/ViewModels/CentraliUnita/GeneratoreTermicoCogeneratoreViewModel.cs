/*
 * Extends GeneratoreTermicoViewModel with an IsEnabledMetodoCalcolo flag and, for new items only,
 * seeds the Cogen fields of SpecificModel with starting values.
 */
using AppSopralluoghi.Models;
using AppSopralluoghi.Statics;
using AppSopralluoghi.ViewModels.Sopralluoghi;

namespace AppSopralluoghi.ViewModels.CentraliUnita
{
    public class GeneratoreTermicoCogeneratoreViewModel : GeneratoreTermicoViewModel
    {
        bool isEnabledMetodoCalcolo;

        public bool IsEnabledMetodoCalcolo   
        {
            get => isEnabledMetodoCalcolo;
            set => SetProperty(ref isEnabledMetodoCalcolo, value);
        }

        public GeneratoreTermicoCogeneratoreViewModel(Item item, bool isNew, ItemsViewModel listViewModel = null) : base(item, isNew, listViewModel)
        {
            // Only new items get these defaults (both load factors 0.1, one module, method 0), so
            // reopening a saved item keeps its stored values.
            if (IsNew)
            {
                SpecificModel.FattoreCaricoTermicoCogen = 0.1;
                SpecificModel.FattoreCaricoElettricoCogen = 0.1;
                SpecificModel.NumeroModuliCogen = 1;
                SpecificModel.MetodoCalcoloCogen = 0;
            }
        }

    }
}
