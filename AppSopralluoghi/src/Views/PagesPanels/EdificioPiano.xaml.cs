/*
 * Displays one floor (Piano) and forwards user actions to delegates the caller assigns, always
 * passing the bound Piano. Delete taps call OnExecuteDelete, and stepper changes call
 * OnChangeNumPiano with the signed change. SetSafeBindingContext binds data while the view model's
 * IsLoadingPiano flag is raised.
 */
using AppSopralluoghi.Models;
using AppSopralluoghi.Resx;
using AppSopralluoghi.Statics;
using AppSopralluoghi.ViewModels.Sopralluoghi;
using Rg.Plugins.Popup.Services;
using System;
using Xamarin.Forms;

namespace AppSopralluoghi.Views.PagesPanels
{
    public partial class EdificioPiano : ContentView
    {
        public Entry EntryNome => entryNome;
        public Entry EntryAltezza => entryAltezza;
        public CheckBox CheckPavimentoUguale => checkPavimentoUguale;

        public ChangeNumPiano? OnChangeNumPiano { get; set; }
        public Stepper StepperNumPiano => stepperNumPiano;

        public ViewModels.ExecuteDelete? OnExecuteDelete { get; set; } = null;

        public EdificioPiano(int maxPiani)
        {
            InitializeComponent();

            // The stepper maximum is never below 1, so maxPiani 0 or -3 gives 1.
            stepperNumPiano.Maximum = maxPiani > 0 ? maxPiani : 1;
            Intestazione.Text = Localization.TitlePanelFloor.ToUpper();

        }

        private void TapGestureRecognizer_Tapped(object sender, EventArgs e)
        {           
            // BindingContext must be a Piano, or the cast throws; a null context skips the call.
            if (BindingContext != null)
                OnExecuteDelete?.Invoke((Piano)BindingContext);               
        }

        /// <summary>
        /// The delta passed on is NewValue minus OldValue, so moving from 2 to 3 sends +1 and from
        /// 3 to 1 sends -2.
        /// </summary>
        private void stepperNumPiano_ValueChanged(object sender, ValueChangedEventArgs e)
        {                
            //modifica num piani
            if (BindingContext != null)
                OnChangeNumPiano?.Invoke((Piano)BindingContext, (int)(e.NewValue - e.OldValue));
        }

        /// <summary>
        /// The finally block lowers IsLoadingPiano even when assigning the context throws.
        /// </summary>
        public void SetSafeBindingContext(EdificioViewModel viewModel, object bindingContext)
        {   viewModel.IsLoadingPiano = true;
            try
            {
                BindingContext = bindingContext;
            }
            finally
            {
                viewModel.IsLoadingPiano = false;
            }
        }
    }
}
