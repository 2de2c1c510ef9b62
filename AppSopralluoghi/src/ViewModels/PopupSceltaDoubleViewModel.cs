/*
 * Backs a popup list of named number tuples. The constructor turns a sequence of
 * KeyValuePair<string, double[]> into PupupDoubleItemListView rows, each with a display string,
 * and keeps the tap command for the view to bind.
 */
using System;
using System.Collections;
using System.Collections.Generic;
using System.Windows.Input;

namespace AppSopralluoghi.ViewModels
{
    public class PopupSceltaDoubleViewModel : BaseViewModel
    {
        /// <summary>
        /// How many values each preset shows.
        /// </summary>
        public enum PopupTipologiaLayout { Single = 1 }

        public ICommand ItemTappedCommand { get; set; }
        public IEnumerable Items { get; set; }
        public PopupSceltaDoubleViewModel(IEnumerable datasource, ICommand itemtappedcommand, int numerovalori = 1)
        {
            ItemTappedCommand = itemtappedcommand;
            Items = FillDataSource(datasource, numerovalori);
        }
        IEnumerable FillDataSource(IEnumerable source, int numerovalori)
        {
            List<PupupDoubleItemListView> listToReturn = new List<PupupDoubleItemListView>();
            // foreach casts each element, so any entry that is not a KeyValuePair<string,
            // double[]> throws InvalidCastException.
            foreach (KeyValuePair<string, double[]> elem in source)
            {
                listToReturn.Add(new PupupDoubleItemListView(elem.Key, elem.Value));
            }
            return listToReturn;
        }
    }
    /// <summary>
    /// rappresenta un elemento nella listview dei popup con istanza Pair di double (number1,number2)
    /// </summary>
    public class PupupDoubleItemListView
    {
        public string Key { get; set; }
        public double[] Value { get; set; }
        public string ShowValue { get; set; }
        public PupupDoubleItemListView(string key,double[] values)
        {
            Key = key;
            // Value is a copy, so later changes to the caller's array do not alter the row.
            Value = new double[values.Length];
            values.CopyTo(Value, 0);
            ShowValue = "";
            // Values are joined with " / ": {1.5, 2} gives "1.5 / 2", using the decimal separator
            // of the current culture; an empty array gives "".
            foreach (var item in values)
            {
                if (ShowValue.Length > 0)
                {
                    ShowValue += " / ";
                }
                ShowValue += item.ToString();
            }
        }
    }
}
