using Microsoft.Toolkit.Uwp;
using Windows.UI.Xaml.Media;

namespace Com.QUAVAREL.QUARONIA.WinAPP.Helpers
{
    public static class ColorHelpers
    {
        /// <summary>
        /// A brush of the colour written as "#AARRGGBB" (or "#RRGGBB").
        /// </summary>
        public static SolidColorBrush GetSolidColorBrush(string hex)
        {
            return new SolidColorBrush(hex.ToColor());
        }
    }
}
