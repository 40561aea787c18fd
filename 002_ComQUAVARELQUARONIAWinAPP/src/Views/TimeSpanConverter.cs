using System;
using Windows.UI.Xaml.Data;

namespace Com.QUAVAREL.QUARONIA.WinAPP.Converters
{
    /// <summary>
    /// Shortens a value's text for display by dropping its first three characters; one-way only.
    /// </summary>
    public class TimeSpanConverter : IValueConverter
    {
        public object Convert(object value, Type targetType, object parameter, string language)
        {
            if (value == null)
                return null;

            // Takes five characters after the first three, so the text must be at least 8
            // characters long.
            var result = value.ToString().Substring(3, 5);
            if (value.ToString().Length > 8)
            {
                // Longer text keeps eight characters from index 3, so it must be at least 11 long.
                result = value.ToString().Substring(3, 8);

            }
            return result;
        }

        public object ConvertBack(object value, Type targetType, object parameter, string language)
        {
            throw new NotSupportedException();
        }
    }
}
