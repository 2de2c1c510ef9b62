using System;
using System.Globalization;
using Xamarin.Forms;

namespace AppSopralluoghi.Views
{
    /// <summary>
    /// MinMaxValidate → true quando il valore supera il massimo (mostra il messaggio del massimo).
    /// </summary>
    public class ToBoolMaxValidateConverter : IValueConverter
    {
        public object Convert(object value, Type targetType, object parameter, CultureInfo culture)
        {
            return value is MinMaxValidate state && state == MinMaxValidate.InvalidMax;
        }

        public object ConvertBack(object value, Type targetType, object parameter, CultureInfo culture)
        {
            throw new NotImplementedException();
        }
    }

    /// <summary>
    /// MinMaxValidate → true quando il valore è sotto il minimo (mostra il messaggio del minimo).
    /// </summary>
    public class ToBoolMinValidateConverter : IValueConverter
    {
        public object Convert(object value, Type targetType, object parameter, CultureInfo culture)
        {
            return value is MinMaxValidate state && state == MinMaxValidate.InvalidMin;
        }

        public object ConvertBack(object value, Type targetType, object parameter, CultureInfo culture)
        {
            throw new NotImplementedException();
        }
    }

    /// <summary>
    /// MinMaxValidate → opacità dell'icona di avviso: 0 se valido, 1 altrimenti.
    /// </summary>
    public class ToOpacityValidateConverter : IValueConverter
    {
        public object Convert(object value, Type targetType, object parameter, CultureInfo culture)
        {
            return value is MinMaxValidate state && state != MinMaxValidate.Valid ? 1.0 : 0.0;
        }

        public object ConvertBack(object value, Type targetType, object parameter, CultureInfo culture)
        {
            throw new NotImplementedException();
        }
    }

    /// <summary>
    /// bool → opacità: false dà 0 (invisibile ma presente nel layout), true dà 1.
    /// </summary>
    public class ZeroOpacityIfFalse : IValueConverter
    {
        public object Convert(object value, Type targetType, object parameter, CultureInfo culture)
        {
            return value is bool b && b ? 1.0 : 0.0;
        }

        public object ConvertBack(object value, Type targetType, object parameter, CultureInfo culture)
        {
            throw new NotImplementedException();
        }
    }
}
