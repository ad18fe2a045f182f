/*
 * Converts dates between JSON and .NET for Newtonsoft.Json. Reading accepts nulls, native date
 * tokens, Unix timestamps given as integers or digit strings, and culture-formatted date strings,
 * and most values come back in local clock time. Both timestamp paths share ToDateTime, and the
 * string path calls IsNumeric before trying a date parse. Blank strings and unhandled token types
 * read as the SQL Server minimum date. Writing raises earlier values to that same minimum and
 * emits a "yyyy-MM-dd HH:mm:ss" string.
 */
using Newtonsoft.Json;
using Newtonsoft.Json.Converters;
using System;
using System.Text.RegularExpressions;

namespace Newtonsoft.Json.Converters
{
    internal class JsonDateTimeConverter : DateTimeConverterBase
    {
        private const string REGEX_NUMERIC = @"^[+-]?[0-9]+$";

        public override object ReadJson(JsonReader reader, Type objectType, object existingValue, JsonSerializer serializer)
        {
            if (reader.TokenType == JsonToken.Null)
                return null;

            if (reader.TokenType == JsonToken.Date)
            {
                // A date without a zone is taken as local time, as in the string branch.
                var date = (DateTime)reader.Value;
                return date.Kind == DateTimeKind.Unspecified ? DateTime.SpecifyKind(date, DateTimeKind.Local) : date.ToLocalTime();
            }

            if (reader.TokenType == JsonToken.Integer)
            {
                // A null value falls back to 0, which ToDateTime reads as zero Unix seconds.
                long timestamp = (reader.Value != null) ? (long)reader.Value : 0;
                return ToDateTime(timestamp);
            }

            if (reader.TokenType == JsonToken.String)
            {
                string str = reader.Value.ToString();
                if (string.IsNullOrWhiteSpace(str))
                    return System.Data.SqlTypes.SqlDateTime.MinValue.Value;

                if (IsNumeric(str))
                {
                    var timestamp = Convert.ToInt64(str);
                    return ToDateTime(timestamp);
                }

                // AssumeLocal treats text without a zone as local time; if parsing fails, dateTime
                // holds default(DateTime) and is returned unchanged.
                if (DateTime.TryParse(str, System.Globalization.CultureInfo.CurrentCulture.DateTimeFormat, System.Globalization.DateTimeStyles.AssumeLocal, out DateTime dateTime))
                    return dateTime.ToLocalTime();

                return dateTime;
            }

            return System.Data.SqlTypes.SqlDateTime.MinValue.Value;
        }

        public override void WriteJson(JsonWriter writer, object value, JsonSerializer serializer)
        {
            string text = string.Empty;
            if (value is DateTime dateTime)
            {
                if (dateTime < System.Data.SqlTypes.SqlDateTime.MinValue.Value)
                    dateTime = System.Data.SqlTypes.SqlDateTime.MinValue.Value;

                text = dateTime.ToString("yyyy-MM-dd HH:mm:ss");
            }
            else if (value is DateTimeOffset dateTimeOffset)
            {
                // Only the clock part is compared and written, so the offset is dropped and the
                // text shows the value's own wall time without conversion to local.
                if (dateTimeOffset.DateTime < System.Data.SqlTypes.SqlDateTime.MinValue.Value)
                    dateTimeOffset = System.Data.SqlTypes.SqlDateTime.MinValue.Value;

                text = dateTimeOffset.DateTime.ToString("yyyy-MM-dd HH:mm:ss");
            }
            else
            {
                throw new Exception("时间格式错误.2");
            }

            writer.WriteValue(text);
        }

        private bool IsNumeric(string value)
        {
            return new Regex(REGEX_NUMERIC).IsMatch(value);
        }

        private DateTime ToDateTime(long timestamp)
        {
            // The length of the decimal text picks the unit: 1700000000 has 10 digits and is read
            // as seconds, while 1700000000000 has 13 and is read as milliseconds; a minus sign
            // counts toward the length.
            DateTimeOffset dateTimeOffset = timestamp.ToString().Length <= 10 ? DateTimeOffset.FromUnixTimeSeconds(timestamp) : DateTimeOffset.FromUnixTimeMilliseconds(timestamp);
            return dateTimeOffset.ToLocalTime().DateTime;
        }
    }
}
