/*
 * Detail page for a pipe item. When the page disappears, it rebuilds the item's name from the
 * localized diameter and length labels and the model's values, then runs the base page's
 * disappearing logic. GetDefaultName returns an empty string, because the name comes from the
 * measurements.
 */
using System;

using Xamarin.Forms;
using Xamarin.Forms.Xaml;
using AppSopralluoghi.Models;
using AppSopralluoghi.ViewModels;
using AppSopralluoghi.ViewModels.CentraliUnita;
using AppSopralluoghi.Views;
using AppSopralluoghi.Views.PagesPanels;
using AppSopralluoghi.Pages;
using AppSopralluoghi.Helpers;

namespace AppSopralluoghi.Pages.CentraliUnita
{
    [XamlCompilation(XamlCompilationOptions.Compile)]
    public partial class TubazioneDetail : BaseItemDetail
    {
        /// <summary>
        /// Yields null if the binding context is not a TubazioneViewModel, so SpecificModel would
        /// then throw.
        /// </summary>
        TubazioneViewModel SpecificViewModel { get => BindingContext as TubazioneViewModel; }
        Tubazione SpecificModel { get => SpecificViewModel.Item as Tubazione; }

        public TubazioneDetail(ItemDetailViewModel viewModel) : base(viewModel)
        {
            InitializeComponent();
        }

        protected override void OnDisappearing()
        {
            // Example: diameter 20 and length 5 give the diameter label, " 20", three spaces, the
            // length label, then " 5".
            string nomeTemp = Resx.Localization.DataLabelDiameter + " " +
                SpecificModel.Diametro + "   " + Resx.Localization.DataLabelLenght + " " + SpecificModel.Lunghezza;

            // Nome is set only when the rebuilt text differs from the current name.
            if (!nomeTemp.Equals(SpecificModel.Nome))
            {
                SpecificModel.Nome = nomeTemp;
            }

            // The name is updated before this call, so the base logic sees the new value.
            base.OnDisappearing();
        }

        protected override string GetDefaultName()
        {
            return "";
        }
    }
}
