/*
 * Builds a panel bound to an EdificioViewModel. It enables the entry only while its checkbox is
 * checked and asks the host to redo its layout after each toggle. Stepper value changes are passed
 * on to a handler the caller assigns.
 */
using AppSopralluoghi.ViewModels.Sopralluoghi;
using System;
using Xamarin.Forms;
using Xamarin.Forms.Xaml;

namespace AppSopralluoghi.Views.PagesPanels
{
	[XamlCompilation(XamlCompilationOptions.Compile)]
	public partial class EdificioPiani : ContentView
	{
        System.Action RefreshLayout;
		public Entry EntryLivelloTerreno => entryLivelloTerreno;

		public CheckBox CheckLivelloTerreno => checkLivelloTerreno;
        public Stepper StepperNumPiani { get { return stepperNumPiani; } }
	    public StepperValueChanged OnStepperValueChanged { get; set; }
		
		
		public EdificioPiani (EdificioViewModel viewmodel, System.Action refreshLayout)
		{			
			InitializeComponent ();

            this.BindingContext = viewmodel; 
            // Sets the entry's starting enabled state. RefreshLayout is still null at this point,
            // so no layout refresh runs yet.
            RefreshValueToggled();

            checkLivelloTerreno.Command = new Command((o) =>
            {
                RefreshValueToggled();
            });

            Intestazione.Text = Resx.Localization.TitlePanelBuilding.ToUpper();
            RefreshLayout = refreshLayout;
        }
        private void RefreshValueToggled()
        {
            entryLivelloTerreno.IsEnabled = checkLivelloTerreno.Checked;
            RefreshLayout?.Invoke();
        }

        private void stepperNumPiani_ValueChanged(object sender, ValueChangedEventArgs e)
        {
            // Does nothing until a caller assigns OnStepperValueChanged.
            OnStepperValueChanged?.Invoke(sender,e );
        }
    }
}
