// Stand-in for Microsoft.Toolkit.Uwp's ColorHelper (UWP Community Toolkit), which no registry here serves.
// ToColor parses "#RRGGBB" or "#AARRGGBB" for real.
using System;
using System.Globalization;
using Windows.UI;

namespace Microsoft.Toolkit.Uwp
{
    public static class ColorHelper
    {
        public static Color ToColor(this string colorString)
        {
            if (string.IsNullOrEmpty(colorString) || colorString[0] != '#')
                throw new FormatException("The color string must start with '#': " + colorString);
            string hex = colorString.Substring(1);
            if (hex.Length == 6) hex = "FF" + hex;
            if (hex.Length != 8)
                throw new FormatException("The color string must be #RRGGBB or #AARRGGBB: " + colorString);
            uint argb = uint.Parse(hex, NumberStyles.HexNumber, CultureInfo.InvariantCulture);
            return Color.FromArgb((byte)(argb >> 24), (byte)(argb >> 16), (byte)(argb >> 8), (byte)argb);
        }
    }
}
