/*
 * A Xamarin.Forms view for editing one subject (Soggetto) whose SoggettoViewModel is the binding
 * context. The constructor shows or hides panels and the delete button by subject type and whether
 * it is new, fills the three pickers from the ConstsSoggetti dictionaries' values, and preselects
 * the stored title and order. Picker handlers write the matching dictionary key, or the type's
 * display text, back onto the view model's Item. LoadFromProperties refills the fields from
 * Application.Current.Properties, and the delete tap hands the item to OnExecuteDelete.
 */
using AppSopralluoghi.Models;
using AppSopralluoghi.Services;
using AppSopralluoghi.Statics;
using AppSopralluoghi.ViewModels;
using AppSopralluoghi.ViewModels.Soggetti;
using AppSopralluoghi.Views;
using System;
using System.Linq;
using System.Collections.Generic;
using Xamarin.Forms;
using Xamarin.Forms.Xaml;

namespace AppSopralluoghi.Views.PagesPanels
{
	[XamlCompilation(XamlCompilationOptions.Compile)]
	public partial class DetailSoggetto : ContentView
	{
		public Entry EntryCognome { get { return entryCognome; } }
		/// <summary>
		/// Unlike the other accessors, the name entry lives in the panelNome header control, not
		/// directly in this view.
		/// </summary>
		public Entry EntryNome { get { return panelNome.DetailHeaderEntryNome; } }
		public Entry EntryIndirizzo { get { return entryIndirizzo; } }
		public Entry EntryTelefono { get { return entryTelefono; } }
		public Entry EntryEmail { get { return entryEmail; } }
		public Entry EntryTipoDescr { get { return entryTipoDescr; } }
		public Picker PickerTitolo { get { return pickerTitolo; } }
		public Picker PickerOrdine { get { return pickerOrdine; } }
		public Picker PickerTipoSoggetto { get { return pickerTipo; } }
		public Entry EntryNumeroIscrizione { get { return entryNumeroIscrizione; } }
		public Editor EditorInformazioniAggiuntive { get { return editorInformazioniAggiuntive; } }

		/// <summary>
		/// Assigned by the host; while it is null, the delete tap does nothing.
		/// </summary>
		public ExecuteDelete OnExecuteDelete { get; set; }

		SoggettoViewModel ViewModel;

		public DetailSoggetto(SoggettoViewModel viewmodel, bool isNew)
		{
			InitializeComponent();
			BindingContext = ViewModel = viewmodel;

			PanelIntestaz.IsVisible = !isNew;
			// The free-text type description is offered only when creating a subject of type
			// Altri.
			PanelTipoDescr.IsVisible = (viewmodel.SpecificModel.Tipo == (int)TipoSoggetto.Altri) && isNew;
			PanelTitoloOrdineRuolo.IsVisible = (viewmodel.SpecificModel.Tipo == (int)TipoSoggetto.TecnicoAbilitato);
			DeleteButton.IsVisible = (viewmodel.SpecificModel.Tipo == (int)TipoSoggetto.Altri && !isNew);

			PickerTipoSoggetto.ItemsSource = ConstsSoggetti.TipoSoggetto_IT.Values.ToList();
			PickerTipoSoggetto.SelectedIndexChanged += PickerTipoSoggetto_SelectedIndexChanged;

			PickerTitolo.ItemsSource = ConstsSoggetti.TitoloTecnico_IT.Values.ToList();
			// Picker index and dictionary position match because Keys and Values enumerate in the
			// same order; a Titolo missing from the keys gives -1, leaving no selection. The
			// handler is attached afterwards, so this preselection does not write back to the
			// model.
			PickerTitolo.SelectedIndex = ConstsSoggetti.TitoloTecnico_IT.Keys.ToList().IndexOf(viewmodel.SpecificModel.Titolo);
			PickerTitolo.SelectedIndexChanged += SelectedIndexTitoloChanged;

			PickerOrdine.ItemsSource = ConstsSoggetti.OrdineTecnico_IT.Values.ToList();
			PickerOrdine.SelectedIndex = ConstsSoggetti.OrdineTecnico_IT.Keys.ToList().IndexOf(viewmodel.SpecificModel.Ordine);
			PickerOrdine.SelectedIndexChanged += SelectedIndexOrdineChanged;

			EntryNome.HorizontalOptions = LayoutOptions.FillAndExpand;
		}



		void PickerTipoSoggetto_SelectedIndexChanged(object sender, EventArgs e)
		{
			// SelectedIndex is -1 when nothing is selected, which would make the list lookup
			// throw.
			if (PickerTipoSoggetto.SelectedIndex >= 0)
			{
				// For the type, the display text itself is stored in TipoDescr and mirrored in the
				// entry, not a dictionary key.
				string newtipodescr = ConstsSoggetti.TipoSoggetto_IT.Values.ToList()[PickerTipoSoggetto.SelectedIndex];
				((Soggetto)ViewModel.Item).TipoDescr = newtipodescr;
				entryTipoDescr.Text = newtipodescr;
			}
		}

		void SelectedIndexTitoloChanged(object sender, EventArgs e)
		{
			if (PickerTitolo.SelectedIndex >= 0)
			{
				((Soggetto)ViewModel.Item).Titolo = ConstsSoggetti.TitoloTecnico_IT.Keys.ToList()[PickerTitolo.SelectedIndex];
			}
		}

		void SelectedIndexOrdineChanged(object sender, EventArgs e)
		{
			if (PickerOrdine.SelectedIndex >= 0)
			{
				((Soggetto)ViewModel.Item).Ordine = ConstsSoggetti.OrdineTecnico_IT.Keys.ToList()[PickerOrdine.SelectedIndex];
			}
		}



		void TapGestureRecognizer_Tapped(object sender, EventArgs e)
		{
			if (BindingContext != null)
			{
				// Assumes the binding context is an ItemDetailViewModel whose Item is a Soggetto;
				// otherwise the cast throws.
				OnExecuteDelete?.Invoke(((Soggetto)((ItemDetailViewModel)BindingContext).Item));
			}
		}

		/// <summary>
		/// Restores only keys present in the properties store. Null values become empty text, or
		/// index 0 for the pickers. Setting a picker index here fires its handler, so the model's
		/// Titolo and Ordine are updated too.
		/// </summary>
		public void LoadFromProperties()
		{
			IDictionary<string, object> properties
	   = Xamarin.Forms.Application.Current.Properties;

			if (properties.ContainsKey("Nome"))
			{
				EntryNome.Text = properties["Nome"] == null ? "" : properties["Nome"].ToString();
			}
			if (properties.ContainsKey("Cognome"))
			{
				EntryCognome.Text = properties["Cognome"] == null ? "" : properties["Cognome"].ToString();
			}
			if (properties.ContainsKey("Titolo"))
			{
				// The stored value is converted to int and looked up among the keys; a value that
				// is not a key yields -1, clearing the selection, and the handler then skips the
				// model update.
				PickerTitolo.SelectedIndex = properties["Titolo"] == null ? 0 : ConstsSoggetti.TitoloTecnico_IT.Keys.ToList().IndexOf(Convert.ToInt32(properties["Titolo"]));
			}
			if (properties.ContainsKey("Indirizzo"))
			{
				EntryIndirizzo.Text = properties["Indirizzo"] == null ? "" : properties["Indirizzo"].ToString();
			}
			if (properties.ContainsKey("Telefono"))
			{
				EntryTelefono.Text = properties["Telefono"] == null ? "" : properties["Telefono"].ToString();
			}
			if (properties.ContainsKey("Email"))
			{
				EntryEmail.Text = properties["Email"] == null ? "" : properties["Email"].ToString();
			}
			if (properties.ContainsKey("Ordine"))
			{
				PickerOrdine.SelectedIndex = properties["Ordine"] == null ? 0 : ConstsSoggetti.OrdineTecnico_IT.Keys.ToList().IndexOf(Convert.ToInt32(properties["Ordine"]));
			}
			if (properties.ContainsKey("NumeroIscrizione"))
			{
				EntryNumeroIscrizione.Text = properties["NumeroIscrizione"] == null ? "" : properties["NumeroIscrizione"].ToString();
			}
			if (properties.ContainsKey("InformazioniAggiuntive"))
			{
				EditorInformazioniAggiuntive.Text = properties["InformazioniAggiuntive"] == null ? "" : properties["InformazioniAggiuntive"].ToString();
			}
		}
	}
}
