using System;
using System.Globalization;
using Xamarin.Forms;

namespace AppSopralluoghi.Views
{
    /// <summary>
    /// MinMaxValidate → true when the value is over the maximum (shows the maximum's message).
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
    /// MinMaxValidate → true when the value is under the minimum (shows the minimum's message).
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
    /// MinMaxValidate → opacity of the warning icon: 0 when valid, 1 otherwise.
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
    /// bool → opacity: false gives 0 (invisible but still in the layout), true gives 1.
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
