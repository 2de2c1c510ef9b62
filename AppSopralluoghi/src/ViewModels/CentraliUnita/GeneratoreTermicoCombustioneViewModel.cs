/*
 * Computes the generation efficiency of a thermal generator from lookup tables and filters the
 * pick lists its form shows. The constructor builds the generator-type list from the current
 * category and the F1 list from the current generator type, and wires RendGenCheckClick to
 * UpdateRendimentoGenerazione. The Update methods read SpecificModel, so they must run again after
 * the popup fields they depend on change. The efficiency is written to RendimentoGenerazione and
 * then copied back into SpecificModel.
 */
using AppSopralluoghi.Statics;
using AppSopralluoghi.ViewModels.Sopralluoghi;
using System;
using System.Collections.Generic;
using Xamarin.Forms;

namespace AppSopralluoghi.ViewModels.CentraliUnita
{
    public class GeneratoreTermicoCombustioneViewModel : GeneratoreTermicoViewModel
    {
        bool isMetodoSemplificato;
        bool isBiomasse;
        double rendimentoGenerazione;

        public bool IsMetodoSemplificato 
        {
            get => isMetodoSemplificato;
            set => SetProperty(ref isMetodoSemplificato, value); 
        }

        public bool IsBiomasse 
        {
            get => isBiomasse;
            set => SetProperty(ref isBiomasse, value); 
        }

        public double RendimentoGenerazione
        {
            get => rendimentoGenerazione;
            set => SetProperty(ref rendimentoGenerazione, value);
        }

        public GeneratoreTermicoCombustioneViewModel(Models.Item item, bool isNew, ItemsViewModel listViewModel = null) : base(item, isNew, listViewModel)
        {
            IsUbicazioneVisible = true;

            RendGenCheckClick = new Command(() => { UpdateRendimentoGenerazione(); });

            UpdateListaTipoGeneratore();

            UpdateListaF1();
        }

        bool isCategoriaAriaCalda;
        public bool IsCategoriaAriaCalda
        {
            get => isCategoriaAriaCalda;
            set => SetProperty(ref isCategoriaAriaCalda, value);
        }

        public Dictionary<int, string> ListaTipoGeneratore { get; private set; }

        /// <summary>
        /// Each call assigns a new dictionary instead of editing the old one, so anything still
        /// holding the previous instance does not see the change.
        /// </summary>
        public void UpdateListaF1() => ListaF1 = GetRapportoPotInstallataProgettoCombustione(SpecificModel.PopupTipoGeneratore);

        public void UpdateListaTipoGeneratore()
        {
            if (ListaTipoGeneratore == null)
            {
                ListaTipoGeneratore = new Dictionary<int, string>();
            }
            else
            {
                ListaTipoGeneratore.Clear();
            }

            var dictionary = ConstsGeneratoreTermico.TipoGeneratoreRendGenCombustione_IT;

            // Keys 8, 9 and 10 are shown only for category 1. Category 0 shows every other key,
            // and any other category leaves the list empty.
            List<int> listaIndexAndValue = new List<int>() { 8, 9, 10}; 

            foreach (var key in dictionary)
            {
                // This is set inside the loop, so when the source dictionary is empty
                // IsCategoriaAriaCalda keeps its previous value.
                IsCategoriaAriaCalda = SpecificModel.PopupCategoriaGeneratore.Equals(1);

                if ((SpecificModel.PopupCategoriaGeneratore.Equals(0) && !listaIndexAndValue.Contains(key.Key)) || (IsCategoriaAriaCalda && listaIndexAndValue.Contains(key.Key)))
                {
                    ListaTipoGeneratore.Add(key.Key, key.Value);
                }
            }
        }

        public Command RendGenCheckClick { get; private set; }


        public Dictionary<int, string> ListaF1 { get; private set; }

        bool isGenCaloreClass4;

        public bool IsGenCaloreClass4
        {
            get => isGenCaloreClass4;
            set => SetProperty(ref isGenCaloreClass4, value);
        }

        bool isGenCaloreNoClass4;
        public bool IsGenCaloreNoClass4
        {
            get => isGenCaloreNoClass4;
            set => SetProperty(ref isGenCaloreNoClass4, value);
        }

        public void UpdateRendimentoGenerazione()
        {
            int index = SpecificModel.PopupTipoGeneratore;

            int indexCategoriaPotenza = 0;

            // The power-ratio column is read from the model only for IsGenCaloreNoClass4
            // generators, and that is the only branch that uses it.
            if (IsGenCaloreNoClass4)
            {
                indexCategoriaPotenza = SpecificModel.PopupRapportoPotInstallataProgetto;
            }

            // IsGenCaloreClass4 takes precedence: when both class flags are true, the F7 path runs
            // and the F1 correction is skipped.
            if (IsGenCaloreClass4)
            {
                // The row is PopupDifferenzaFumi. Column 0 is the base value, and columns 1 and 2
                // add the PopupInstallazioneEsterno and stage 0 corrections.
                RendimentoGenerazione = ConstsGeneratoreTermico.RendGenF7Combustibile[SpecificModel.PopupDifferenzaFumi, 0];

                if (SpecificModel.PopupInstallazioneEsterno)
                {
                    RendimentoGenerazione += ConstsGeneratoreTermico.RendGenF7Combustibile[SpecificModel.PopupDifferenzaFumi, 1];
                }

                if (SpecificModel.StadioGeneratoreCombustione == 0)
                {
                    RendimentoGenerazione += ConstsGeneratoreTermico.RendGenF7Combustibile[SpecificModel.PopupDifferenzaFumi, 2];
                }

                if (SpecificModel.PopupTempRitornoCaldaia > 0)
                {
                    // Return-temperature choices start at column 3: PopupTempRitornoCaldaia 1
                    // reads column 3, 2 reads column 4, and 0 adds nothing.
                    RendimentoGenerazione += ConstsGeneratoreTermico.RendGenF7Combustibile[SpecificModel.PopupDifferenzaFumi, SpecificModel.PopupTempRitornoCaldaia + 2];
                }
            }
            else
            {
                // The row is the generator type and columns 1 to 5 are added corrections. For
                // example, type 5 installed externally, with PopupCaminoMaggiore10m set, stage not
                // 0 and no other option, sums columns 0, 1 and 5.
                RendimentoGenerazione = ConstsGeneratoreTermico.RendimentiGenerazioneCombustibile[index, 0];


                if (IsGenCaloreNoClass4)
                {
                    RendimentoGenerazione += ConstsGeneratoreTermico.RendGenF1Combustibile[index, indexCategoriaPotenza];
                }

                if (SpecificModel.PopupInstallazioneEsterno)
                {
                    RendimentoGenerazione += ConstsGeneratoreTermico.RendimentiGenerazioneCombustibile[index, 1];
                }

                // The PopupCaminoMaggiore10m correction reads column 2 for types 0 to 2 and column
                // 5 for types 4 to 6; other types get no correction.
                if (new List<int>() { 0, 1, 2 }.Contains(SpecificModel.PopupTipoGeneratore))
                {
                    if (SpecificModel.PopupCaminoMaggiore10m)
                    {
                        RendimentoGenerazione += ConstsGeneratoreTermico.RendimentiGenerazioneCombustibile[index, 2];
                    }
                }

                if (SpecificModel.PopupTempMediaMaggiore65)
                {
                    RendimentoGenerazione += ConstsGeneratoreTermico.RendimentiGenerazioneCombustibile[index, 3];
                }

                if (SpecificModel.StadioGeneratoreCombustione == 0)
                {
                    RendimentoGenerazione += ConstsGeneratoreTermico.RendimentiGenerazioneCombustibile[index, 4];
                }

                if (new List<int>() { 4, 5, 6 }.Contains(index))
                {
                    if (SpecificModel.PopupCaminoMaggiore10m)
                    {
                        RendimentoGenerazione += ConstsGeneratoreTermico.RendimentiGenerazioneCombustibile[index, 5];
                    }
                }
            }



            // Only this final sum reaches the model; the step-by-step assignments above changed
            // only the view model property.
            SpecificModel.RendimentoGenerazione = RendimentoGenerazione;

        }

        bool showCaminoMagg10m;
        public bool ShowCaminoMagg10m
        {
            get => showCaminoMagg10m;
            set => SetProperty(ref showCaminoMagg10m, value);
        }

        private static Dictionary<int, string> GetRapportoPotInstallataProgettoCombustione(int tipoGeneratore)
        {
            // Types 0 to 3 list ratios 1, 2 and 4; types 4 to 6 list 1, 1,25 and 1,5, written with
            // a decimal comma. Both use keys 0 to 2, and any other type gets an empty list.
            if (new List<int>() { 0, 1, 2 ,3}.Contains(tipoGeneratore))
            {
                return new Dictionary<int, string>()
                {
                    {0, "1" },
                    {1, "2" },
                    {2, "4" },
                };
            }
            else if (new List<int>() { 4, 5, 6 }.Contains(tipoGeneratore))
            {
                return new Dictionary<int, string>()
                {
                    {0, "1" },
                    {1, "1,25" },
                    {2, "1,5" },
                };
            }

            return new Dictionary<int, string>();
        }
    }
}
