using System;
using System.Globalization;
using System.IO;
using AppSopralluoghi.Statics;
using Xamarin.Forms;

namespace AppSopralluoghi
{
    /// <summary>
    /// true to false and back.
    /// </summary>
    public class InverseBoolConverter : IValueConverter
    {
        public object Convert(object value, Type targetType, object parameter, CultureInfo culture) => !(bool)value;

        public object ConvertBack(object value, Type targetType, object parameter, CultureInfo culture) => !(bool)value;
    }

    /// <summary>
    /// Visible only when the text is not empty.
    /// </summary>
    public class StringEmptyToBoolConverter : IValueConverter
    {
        public object Convert(object value, Type targetType, object parameter, CultureInfo culture) => !string.IsNullOrEmpty(value as string);

        public object ConvertBack(object value, Type targetType, object parameter, CultureInfo culture) => throw new NotSupportedException();
    }

    /// <summary>
    /// Visible only when the image has bytes.
    /// </summary>
    public class ByteArrayZeroCountConverter : IValueConverter
    {
        public object Convert(object value, Type targetType, object parameter, CultureInfo culture) => value is byte[] bytes && bytes.Length > 0;

        public object ConvertBack(object value, Type targetType, object parameter, CultureInfo culture) => throw new NotSupportedException();
    }

    /// <summary>
    /// Image bytes (a thumbnail stored on the record) as an image source.
    /// </summary>
    public class ByteArrayToImageConverter : IValueConverter
    {
        public object Convert(object value, Type targetType, object parameter, CultureInfo culture)
        {
            if (!(value is byte[] bytes) || bytes.Length == 0)
                return null;
            return ImageSource.FromStream(() => new MemoryStream(bytes));
        }

        public object ConvertBack(object value, Type targetType, object parameter, CultureInfo culture) => throw new NotSupportedException();
    }

    /// <summary>
    /// Dates are stored as Unix milliseconds (Consts.GetUnixTimestamp).
    /// </summary>
    public class UnixTimestampToDateTimeConverter : IValueConverter
    {
        public object Convert(object value, Type targetType, object parameter, CultureInfo culture) => Consts.UnixEpoch.AddMilliseconds((long)value);

        public object ConvertBack(object value, Type targetType, object parameter, CultureInfo culture) => Consts.GetUnixTimestamp((DateTime)value);
    }

    /// <summary>
    /// ConverterParameter "u" gives upper case, "l" lower case.
    /// </summary>
    public class CaseConverter : IValueConverter
    {
        public object Convert(object value, Type targetType, object parameter, CultureInfo culture)
        {
            var text = value as string;
            if (text == null)
                return null;
            switch (parameter as string)
            {
                case "u": return text.ToUpper();
                case "l": return text.ToLower();
                default: return text;
            }
        }

        public object ConvertBack(object value, Type targetType, object parameter, CultureInfo culture) => throw new NotSupportedException();
    }
}
