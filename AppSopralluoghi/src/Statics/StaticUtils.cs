/*
 * Gathers static helpers shared by the pages: process-wide state for the opened sopralluogo and
 * display settings, factories for toolbar buttons that forward taps to caller-supplied delegates,
 * and small view and picker utilities. Every toolbar factory goes through CreateToolbarItem, which
 * picks the icon file name per platform. The add-item variants that take child callbacks ask the
 * user through an action sheet which kind to add when more than one is possible. The picker
 * helpers fill a Picker with a dictionary's key/value pairs and turn a stored key into a list
 * position.
 */
using AppSopralluoghi.Models;
using AppSopralluoghi.Pages;
using AppSopralluoghi.Resx;
using System;
using System.Collections.Generic;
using System.Linq;
using Xamarin.Forms;

namespace AppSopralluoghi.Statics
{
    public static class StaticUtils
    {

        public static double UIScale { get; set; }

        /// <summary>
        /// ID del sopralluogo generico aperto
        /// </summary>
        public static Int32 IDSopralluogoSelected { get; set; }

        /// <summary>
        /// Nome del sopralluogo generico aperto
        /// </summary>
        public static String SopralluogoName { get; set; }

        public static bool NextListSelectionColoured { get; set; } = false;

        public static bool IsTablet { get; set; }

        /// <summary>
        /// On Android the icon name gets a .png suffix, so "add_ios_gray" becomes
        /// "add_ios_gray.png"; other platforms get the bare name.
        /// </summary>
        public static ToolbarItem CreateToolbarItem(String text, String icon)
        {
            ToolbarItem item = new ToolbarItem()
            {
                Text = text,
                IconImageSource = icon
            };

            if (Device.RuntimePlatform == Device.Android)
                item.IconImageSource = icon + ".png";

            return item;
        }

        /// <summary>
        /// The delegate is captured unchecked, here and in the edit, remove, paste, gallery and
        /// export factories: a null one throws NullReferenceException only when the button is
        /// tapped.
        /// </summary>
        public static ToolbarItem GetNewToolbarItem(Action<Object, EventArgs> OnAddItem)
        {
            var toolbarItem = CreateToolbarItem(Localization.ButtonNewElement, "add_ios_gray");

            toolbarItem.Clicked += (o, ea) =>
            {
                OnAddItem(o, ea);
            };

            return toolbarItem;
        }

        /// <summary>
        /// The sheet appears only when the mode offers a child label and that callback is non-null;
        /// otherwise, including a mode outside the three cases, a tap calls
        /// OnAddElementoPrincipaleItem directly.
        /// </summary>
        public static ToolbarItem GetNewToolbarItemCentraliUnita(Page page, Pages.CentraliUnita.CentraliUnitaMode mode, Action<Object, EventArgs> OnAddElementoPrincipaleItem, Action<Object, EventArgs> OnAddFirstChildItem, Action<Object, EventArgs> OnAddSecondChildItem)
        {
            var toolbarItem = CreateToolbarItem(Localization.ButtonNewElement, "add_ios_gray");

            toolbarItem.Clicked += async (o, ea) =>
            {
                string tastoPrincipale = null;
                string tastoChild1 = null;
                string tastoChild2 = null;

                switch (mode)
                {
                    case Pages.CentraliUnita.CentraliUnitaMode.CentraliElettriche:
                        tastoPrincipale = Localization.LabelShortPowerPlant;
                        if (OnAddFirstChildItem != null)
                            tastoChild1 = Localization.LabelShortGenerator;
                        break;
                    case Pages.CentraliUnita.CentraliUnitaMode.CentraliTermiche:
                        tastoPrincipale = Localization.LabelShortThermalPlant;
                        if (OnAddFirstChildItem != null)
                            tastoChild1 = Localization.LabelShortGenerator;
                        if (OnAddSecondChildItem != null)
                            tastoChild2 = Localization.LabelShortAccumulator;
                        break;
                    case Pages.CentraliUnita.CentraliUnitaMode.UnitaImmobiliari:
                        tastoPrincipale = Localization.LabelShortRealEstateUnit;
                        if (OnAddFirstChildItem != null)
                            tastoChild1 = Localization.LabelShortZone;
                        break;
                }

                // The else branch needs a child label, which only a matched mode sets, so
                // tastoPrincipale is non-null there and ToLower cannot fail.
                if (tastoChild1 == null && tastoChild2 == null)
                {
                    OnAddElementoPrincipaleItem(o, ea);
                }
                else
                {
                    // For CentraliTermiche with only the second callback set, the buttons array
                    // carries a null in the first-child slot next to the lower-cased main label
                    // and tastoChild2.
                    string action = await page.DisplayActionSheet(
                        Localization.TitleChooseWichType, Localization.ButtonCancel, null, tastoPrincipale.ToLower(), tastoChild1, tastoChild2);

                    // DisplayActionSheet returns the cancel text when cancel is tapped, which
                    // matches no branch, and null when the sheet is dismissed; nothing happens.
                    if (action == null)
                        return;
                    // The main label is checked first. A child label is set only when its callback
                    // is non-null, and Equals(null) is false for a non-null action, so each
                    // callback reached here is non-null.
                    if (action.Equals(tastoPrincipale.ToLower()))
                        OnAddElementoPrincipaleItem(o, ea);
                    else if (action.Equals(tastoChild1))
                        OnAddFirstChildItem(o, ea);
                    else if (action.Equals(tastoChild2))
                        OnAddSecondChildItem?.Invoke(o, ea);
                }
            };

            return toolbarItem;
        }

        /// <summary>
        /// Leaving OnAddFirstChildItem at its default null makes every tap call
        /// OnAddElementoPrincipaleItem without a sheet.
        /// </summary>
        public static ToolbarItem GetNewToolbarItemGruppiTrasporto(Page page, Action<Object, EventArgs> OnAddElementoPrincipaleItem, Action<Object, EventArgs> OnAddFirstChildItem = null)
        {
            var toolbarItem = CreateToolbarItem(Localization.ButtonNewElement, "add_ios_gray");

            toolbarItem.Clicked += async (o, ea) =>
            {
                    string tastoChild1 = null;
                    string tastoPrincipale = Localization.LabelShortGruppoTrasporto;
                    if (OnAddFirstChildItem != null)
                        tastoChild1 = Localization.LabelShortImpiantoTrasporto;

                if (tastoChild1 == null)
                { 
                    OnAddElementoPrincipaleItem(o, ea);
                }
                else
                {
                    string action = await page.DisplayActionSheet(
                        Localization.TitleChooseWichType, Localization.ButtonCancel, null, tastoPrincipale.ToLower(), tastoChild1);

                    if (action == null)
                        return;
                    if (action.Equals(tastoPrincipale.ToLower()))
                        OnAddElementoPrincipaleItem(o, ea);
                    else if (action.Equals(tastoChild1))
                        OnAddFirstChildItem(o, ea);
                }
            };

            return toolbarItem;
        }
            

        public static ToolbarItem GetEditToolbarItem(Action<Object, EventArgs> OnEditItem)
        {
            var toolbarItem = CreateToolbarItem(Localization.ButtonEditElement, "edit");

            toolbarItem.Clicked += (o, ea) =>
            {
                OnEditItem(o, ea);
            };

            return toolbarItem;
        }

        public static ToolbarItem GetRemoveToolbarItem(Action<Object, EventArgs> OnRemoveItem)
        {
            var toolbarItem = CreateToolbarItem(Localization.ButtonDeleteElement, "delete_white");

            toolbarItem.Clicked += (o, ea) =>
            {
                OnRemoveItem(o, ea);
            };

            return toolbarItem;
        }

        public static ToolbarItem GetPasteTecnicoToolbarItem(Action<Object, EventArgs> OnPasteTech)
        {
            var toolbarItem = CreateToolbarItem(Localization.ButtonReloadTechnician, "paste");

            toolbarItem.Clicked += (o, ea) =>
            {
                OnPasteTech(o, ea);
            };

            return toolbarItem;
        }
        
        public static ToolbarItem GetGalleryToolbarItem(Action<Object, EventArgs> OnGalleryClick)
        {
            var toolbarItem = CreateToolbarItem(Localization.LabelMenuPicturesGallery, "gallery");
            
            toolbarItem.Clicked += (o, ea) =>
            {
                OnGalleryClick(o, ea);
            };

            return toolbarItem;
        }
        
        public static ToolbarItem GetExportToolbarItem(Action<Object, EventArgs> OnExportClick)
        {
            var toolbarItem = CreateToolbarItem(Localization.ListItemContextualExport, "share");

            toolbarItem.Clicked += (o, ea) =>
            {
                OnExportClick(o, ea);
            };

            return toolbarItem;
        }
        
        /// <summary>
        /// InputTransparent lets taps reach the views under the border; the full-size bounds apply
        /// only inside an AbsoluteLayout.
        /// </summary>
        public static Frame GetDataFrame()
        {

            var frame = new Frame
            {
                BorderColor = Palette.FrameDataBorder,
                BackgroundColor = Color.Transparent,
                InputTransparent = true
            };

            SetAbsoluteFullScreen(frame);
            return frame;
        }

        public static void SetAbsoluteFullScreen(this View view)
        {
            // With AbsoluteLayoutFlags.All every coordinate is proportional, so (0, 0, 1, 1) spans
            // the parent's full width and height from its top-left corner.
            AbsoluteLayout.SetLayoutBounds(view, new Rectangle(0, 0, 1, 1));//100%
            AbsoluteLayout.SetLayoutFlags(view, AbsoluteLayoutFlags.All);
        }

        public static Page GetActualDetailPage()
        {
            // The cast throws InvalidCastException if MainPage is not a MasterDetailPage.
            return ((MasterDetailPage)Application.Current.MainPage).Detail;
        }


        public static void SetCheckboxReadOnly(this AppSopralluoghi.Views.CheckBox view)
        {
            view.IsEnabled = false;
            view.Opacity = 0.3;
        }

        /// <summary>
        /// Keys "A", "B", "C" with value "C" give 2; a null, empty or missing value gives 0, the
        /// same as the first key.
        /// </summary>
        public static int GetIndexOfStringKeyPicker (Dictionary<string, double[]> lista, String value)
        {
            if (!string.IsNullOrEmpty(value) && lista.Keys.ToList<String>().Contains(value))
            {
                return lista.Keys.ToList<String>().IndexOf(value);
            }
            return 0;
        }

        public static void SetPickerToDictionary(this Picker picker, Dictionary<int, string> dict, int fieldvalue, Action eventhandler, bool isnew)
        {
            if (eventhandler != null)
            {
                // Subscribing before SelectedIndex is set means that assignment raises
                // SelectedIndexChanged, so on a picker starting unselected the handler runs once
                // during setup for an existing value; the >= 0 guard skips a change to -1. Each
                // call adds another subscription.
                picker.SelectedIndexChanged += (o, e) =>
                {
                    if (picker.SelectedIndex >= 0)
                        eventhandler();
                };
            }
            picker.ItemsSource = dict.ToList<KeyValuePair<int, string>>();
            // Keys {1, 2, 3} with fieldvalue 2 and isnew false give position 1; isnew true, or a
            // value that is not a key, gives -1.
            picker.SelectedIndex = isnew || !dict.Keys.ToList().Contains(fieldvalue) ? -1 : dict.Keys.ToList().IndexOf(fieldvalue);
        }

        public static void RefreshPickerDictionary(Picker picker, Dictionary<int, string> dict, int fieldvalue)
        {
            // Adds no handler, though handlers already attached still run when the selection
            // changes here.
            picker.ItemsSource = dict.ToList<KeyValuePair<int, string>>();
            // A value that is not among the keys falls back to the first entry.
            var indice = dict.Keys.ToList().IndexOf(fieldvalue);
            picker.SelectedIndex = indice >= 0 ? indice : 0;
        }

        public static string[] FromDoubleListToStringArray(List<double> lista)
        {
            // Each double is formatted with the current culture, so 1.5 becomes "1,5" under an
            // Italian culture.
            String[] stringArray = new String[lista.Count];
            for (int k = 0; k < lista.Count; k++)
                stringArray[k] = lista[k].ToString();

            return stringArray;
        }

        /// <summary>
        /// Dims to 0.5 opacity, against the 0.3 SetCheckboxReadOnly uses.
        /// </summary>
        public static void SetEntryReadOnly(this View view)
        {
            view.IsEnabled = false;
            view.Opacity = 0.5;
        }
    }
}
