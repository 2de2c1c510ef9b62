/*
 * Three write-only Json.NET converters turn a double, a bool or an int into a JSON string instead
 * of a JSON number. Each one matches only its exact CLR type in CanConvert, so nullable versions
 * such as double? are not converted. Each returns false from CanRead, so Json.NET never calls
 * ReadJson while deserializing and reads those values with its normal handling. The throwing
 * ReadJson is only reached if called directly.
 */
using System;
using Newtonsoft.Json;
using System.Globalization;

namespace AppSopralluoghi.Models
{
    internal sealed class FormatDoubleAsTextConverter : JsonConverter
    {
        public override bool CanRead
        {
            get { return false; }
        }

        public override bool CanWrite => true;

        public override bool CanConvert(Type type)
        {
            return type == typeof(double);
        }

        /// <summary>
        /// The value is formatted with CultureInfo.CurrentCulture, so the text depends on the
        /// device culture. For example, 3.5 becomes "3,5" under an Italian culture and "3.5" under
        /// en-US.
        /// </summary>
        public override void WriteJson(JsonWriter writer, object value,
                                        JsonSerializer serializer)
        {
            var doubleValue = (double)value;
            writer.WriteValue(doubleValue.ToString(CultureInfo.CurrentCulture));
        }

        public override object ReadJson(JsonReader reader, Type type, object existingValue,
                                        JsonSerializer serializer)
        {
            throw new NotSupportedException();
        }
    }
    internal sealed class FormatBoolAsNumberTextConverter : JsonConverter
    {
        public override bool CanRead
        {
            get { return false; }
        }

        public override bool CanWrite => true;

        public override bool CanConvert(Type type)
        {
            return type == typeof(bool);
        }

        /// <summary>
        /// The bool is written as the string "1" or "0", not as JSON true/false. For example, true
        /// is written as "1".
        /// </summary>
        public override void WriteJson(JsonWriter writer, object value,
                                        JsonSerializer serializer)
        {
            var boolValue = (bool)value;
            writer.WriteValue((boolValue)?"1":"0");
        }

        public override object ReadJson(JsonReader reader, Type type, object existingValue,
                                        JsonSerializer serializer)
        {
            throw new NotSupportedException();
        }
    }
    internal sealed class FormatNumbersAsTextConverter : JsonConverter
    {
        public override bool CanRead
        {
            get { return false; }
        }

        public override bool CanWrite => true;

        public override bool CanConvert(Type type)
        {
            
            return type == typeof(int);
        }

        /// <summary>
        /// The int is formatted with the current culture. Plain digits do not change, so 42 is
        /// written as "42", but the minus sign of a negative number comes from the culture's
        /// NumberFormatInfo.
        /// </summary>
        public override void WriteJson(JsonWriter writer, object value,
                                        JsonSerializer serializer)
        {
            var intValue = (int)value;
            writer.WriteValue(intValue.ToString(CultureInfo.CurrentCulture));
        }

        public override object ReadJson(JsonReader reader, Type type, object existingValue,
                                        JsonSerializer serializer)
        {
            throw new NotSupportedException();
        }
    }
}
