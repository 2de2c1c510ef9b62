/*
 * Builds and edits a performance grid: temperatures from GetRowsPrestazioni and GetColsPrestazioni
 * label the rows and columns, and each value cell shows a power/COP-GUE pair. Header cells show a
 * temperature with a °C suffix. Each value cell has an edit icon that opens a popup for that
 * record. Add, edit and remove handlers read a temperature from an action sheet or popup, call the
 * matching SpecificViewModel method, then call RefreshPrestazioniCopGue to rebuild the grid. Edit
 * and add callbacks read the NewEditPopup and LastNewEditValue fields, so those fields must be set
 * before the popup is pushed.
 */
using System;
using System.Globalization;
using AppSopralluoghi.Models;
using AppSopralluoghi.Resx;
using AppSopralluoghi.Services;
using AppSopralluoghi.Statics;
using AppSopralluoghi.ViewModels;
using AppSopralluoghi.ViewModels.CentraliUnita;
using Rg.Plugins.Popup.Extensions;
using Xamarin.Forms;
using Xamarin.Forms.Xaml;

namespace AppSopralluoghi.Pages.CentraliUnita
{
    public partial class GeneratoreTermicoPompaDiCaloreDetail : BaseItemDetail
    {
        /// <summary>
        /// Builds a value cell: a label joining the record's two values and an edit icon. Tapping
        /// the icon opens PopupEditPrestazioniPDC for this record and passes
        /// RefreshPrestazioniCopGue as the callback, so the grid is rebuilt after an edit.
        /// </summary>
        View GetCell(PotenzaDatiCopGue recordDati)
        {
            var layout = new StackLayout
            {
                Orientation = StackOrientation.Horizontal,
                HorizontalOptions = LayoutOptions.EndAndExpand,
                MinimumHeightRequest = 60,
                HeightRequest = 60
            };

            // The text joins both values with a slash, so a record with ValorePotenza 12 and
            // ValoreDatiCopGue 3 shows as "12/3".
            var middleLabel = new Label
            {
                Opacity = 0.6,
                VerticalOptions = LayoutOptions.CenterAndExpand,
                HorizontalOptions = LayoutOptions.EndAndExpand,
                HorizontalTextAlignment = TextAlignment.Center,
                VerticalTextAlignment = TextAlignment.Center,
                TextColor = Palette.LateralCaption,
                Text = recordDati.ValorePotenza.ToString() + "/" + recordDati.ValoreDatiCopGue.ToString()
            };


            var clearImage = new Image
            {
                Source = Consts.EditBlackIcon,
                Opacity = 0.5,
                HorizontalOptions = LayoutOptions.End,
                WidthRequest = 24,
                HeightRequest = 24
            };

            var tapGestureRecognizer = new TapGestureRecognizer
            {
                Command = new Command(() =>
                {
                    // The lambda captures recordDati, so each icon edits only its own record. The
                    // push is not awaited.
                    Navigation.PushPopupAsync(new PopupEditPrestazioniPDC(SpecificViewModel, recordDati, DicituraCopGue, () => RefreshPrestazioniCopGue()));
                }),
            };

            clearImage.GestureRecognizers.Add(tapGestureRecognizer);

            layout.Children.Add(middleLabel);
            layout.Children.Add(clearImage);

            return layout;
        }

        /// <summary>
        /// Header cell: riga wins when both have values, and the label stays empty when both are
        /// null. For example, riga null and colonna 35 gives "35°C".
        /// </summary>
        View GetCell(double? riga, double? colonna)
        {
            var layout = new StackLayout
            {
                HorizontalOptions = LayoutOptions.EndAndExpand,
                MinimumHeightRequest = 60,
                HeightRequest = 60
            };


            var sideLabel = new Label
            {
                VerticalOptions = LayoutOptions.CenterAndExpand,
                HorizontalOptions = LayoutOptions.EndAndExpand,
                HorizontalTextAlignment = TextAlignment.Center,
                VerticalTextAlignment = TextAlignment.Center,
            };
            sideLabel.TextColor = Palette.LateralCaption;

            if (riga.HasValue)
            {
                sideLabel.Text = riga.ToString() + "°C";
            }
            else if (colonna.HasValue)
            {
                sideLabel.Text = colonna.ToString() + "°C";
            }

            layout.Children.Add(sideLabel);
            return layout;
        }

        /// <summary>
        /// Edits a row temperature: the user picks an existing row in an action sheet, then types
        /// its replacement in a popup. Dismissing the sheet or pressing cancel does nothing.
        /// </summary>
        async void btnEditTempSorgFredda_Clicked(object sender, EventArgs e)
        {
            var action = await DisplayActionSheet(Localization.TitleChooseActionSorgFreddaEdit, Localization.ButtonCancel, null, StaticUtils.FromDoubleListToStringArray(SpecificViewModel.GetRowsPrestazioni()));
            if (action != null && action != Localization.ButtonCancel)
            {
                // Kept in a field because the popup callback runs later and needs it to know which
                // row to replace.
                LastNewEditValue = Convert.ToDouble(action);
                NewEditPopup = new PopupNewEditDouble("Modifica temperatura sorgente fredda", LastNewEditValue, () => {
                    // The comma is swapped for a dot and the text parsed with the invariant
                    // culture, so "7,5" and "7.5" both give 7.5. Text that still fails, such as
                    // "1.000,5" becoming "1.000.5", returns without changes or a message.
                    if (!double.TryParse(NewEditPopup.EntryValore.TextView.Replace(',', '.'), NumberStyles.Float, CultureInfo.InvariantCulture, out double insertedValue))
                        return;
                    // A true result shows the temperature-already-present toast and skips the
                    // refresh. Only false rebuilds the grid.
                    if (SpecificViewModel.EditRowPrestazione(LastNewEditValue, insertedValue))
                        DependencyService.Get<IToastMessage>().LongAlert(Localization.WarningAlertTemperaturaPresente);
                    else
                        RefreshPrestazioniCopGue();
                }, 1, 100, -50);
                // NewEditPopup is assigned before this push because the callback reads the typed
                // text through that field.
                await Navigation.PushPopupAsync(NewEditPopup, false);

            }
        }

        /// <summary>
        /// Same flow as the row edit, applied to the column list through EditColPrestazione.
        /// </summary>
        async void btnEditTempPozzoCaldo_Clicked(object sender, EventArgs e)
        {
            var action = await DisplayActionSheet(Localization.TitleChooseActionPozzoCaldoEdit, Localization.ButtonCancel, null, StaticUtils.FromDoubleListToStringArray(SpecificViewModel.GetColsPrestazioni()));
            if (action != null && action != Localization.ButtonCancel)
            {
                LastNewEditValue = Convert.ToDouble(action);
                NewEditPopup = new PopupNewEditDouble("Modifica temperatura di pozzo caldo", LastNewEditValue, () =>
                {
                    if (!double.TryParse(NewEditPopup.EntryValore.TextView.Replace(',', '.'), NumberStyles.Float, CultureInfo.InvariantCulture, out double insertedValue))
                        return;
                    if (SpecificViewModel.EditColPrestazione(LastNewEditValue, insertedValue))
                        DependencyService.Get<IToastMessage>().LongAlert(Localization.WarningAlertTemperaturaPresente);
                    else
                        RefreshPrestazioniCopGue();
                }, 1, 100, -50);
                await Navigation.PushPopupAsync(NewEditPopup, false);

            }
        }

        /// <summary>
        /// Adding opens the popup with no starting value. LastNewEditValue is not set because
        /// AddColPrestazione takes only the new temperature.
        /// </summary>
        async void btnAddTempPozzoCaldo_Clicked(object sender, EventArgs e)
        {
            NewEditPopup = new PopupNewEditDouble("Nuova temperatura di pozzo caldo", null, () => {
                if (!double.TryParse(NewEditPopup.EntryValore.TextView.Replace(',', '.'), NumberStyles.Float, CultureInfo.InvariantCulture, out double insertedValue))
                    return;
                // A true result means the value is already in the list: the toast is shown and
                // nothing is refreshed.
                if (SpecificViewModel.AddColPrestazione(insertedValue))
                    DependencyService.Get<IToastMessage>().LongAlert(Localization.WarningAlertTemperaturaPresente);
                else
                    RefreshPrestazioniCopGue();
            }, 1, 100, -50);
            await Navigation.PushPopupAsync(NewEditPopup, false);
        }

        /// <summary>
        /// Row counterpart of the column add, using AddRowPrestazione with the same parsing and
        /// duplicate handling.
        /// </summary>
        async void btnAddTempSorgFredda_Clicked(object sender, EventArgs e)
        {
            NewEditPopup = new PopupNewEditDouble("Nuova temperatura sorgente fredda", null, () => {
                if (!double.TryParse(NewEditPopup.EntryValore.TextView.Replace(',', '.'), NumberStyles.Float, CultureInfo.InvariantCulture, out double insertedValue))
                    return;
                if (SpecificViewModel.AddRowPrestazione(insertedValue))
                    DependencyService.Get<IToastMessage>().LongAlert(Localization.WarningAlertTemperaturaPresente);
                else
                    RefreshPrestazioniCopGue();
            }, 1, 100, -50);
            await Navigation.PushPopupAsync(NewEditPopup, false);
        }

        /// <summary>
        /// Removing a column asks for confirmation after the choice. Answering No, or cancelling
        /// the sheet, leaves the data untouched.
        /// </summary>
        async void btnRemoveTempPozzoCaldo_Clicked(object sender, EventArgs e)
        {
            var action = await DisplayActionSheet(Localization.TitleChooseActionPozzoCaldoRemove, Localization.ButtonCancel, null, StaticUtils.FromDoubleListToStringArray(SpecificViewModel.GetColsPrestazioni()));
            if (action != null && action != Localization.ButtonCancel)
            {
                var confirm = await DisplayAlert("", Localization.TitleConfirmDelete, Localization.ButtonYes, Localization.ButtonNo);
                if (confirm)
                {
                    // The chosen caption is read in the device's language, as it was written.
                    SpecificViewModel.DeleteColPrestazione(Convert.ToDouble(action));
                    // The delete result is not checked: the grid is rebuilt whenever the user
                    // confirmed.
                    RefreshPrestazioniCopGue();
                }
            }
        }

        /// <summary>
        /// Row counterpart of the column removal, choosing from GetRowsPrestazioni and deleting
        /// through DeleteRowPrestazione.
        /// </summary>
        async void btnRemoveTempSorgFredda_Clicked(object sender, EventArgs e)
        {
            var action = await DisplayActionSheet(Localization.TitleChooseActionSorgFreddaRemove, Localization.ButtonCancel, null, StaticUtils.FromDoubleListToStringArray(SpecificViewModel.GetRowsPrestazioni()));
            if (action != null && action != Localization.ButtonCancel)
            {
                var confirm = await DisplayAlert("", Localization.TitleConfirmDelete, Localization.ButtonYes, Localization.ButtonNo);
                if (confirm)
                {
                    SpecificViewModel.DeleteRowPrestazione(Convert.ToDouble(action));
                    RefreshPrestazioniCopGue();
                }
            }
        }
    }
}
