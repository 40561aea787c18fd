/*
 * Turns a bound value into display text by dropping its first three characters, such as the
 * leading hours of an hh:mm:ss text. Conversion back is not supported.
 */
using System;
using Windows.UI.Xaml.Data;

namespace Com.QUAVAREL.QUARONIA.WinAPP.Converters
{
    public class TimeSpanConverter : IValueConverter
    {
        public object Convert(object value, Type targetType, object parameter, string language)
        {
            if (value == null)
                return null;

            // For example, "00:01:23" gives "01:23".
            var result = value.ToString().Substring(3, 5);
            // For example, "00:01:23.4567890" (length 16) gives Substring(3, Math.Min(8, 13)),
            // which is "01:23.45".
            if (value.ToString().Length > 8)
            {
                // Longer text keeps up to eight characters from index 3.
                result = value.ToString().Substring(3, Math.Min(8, value.ToString().Length - 3));

            }
            return result;
        }

        public object ConvertBack(object value, Type targetType, object parameter, string language)
        {
            throw new NotSupportedException();
        }
    }
}
