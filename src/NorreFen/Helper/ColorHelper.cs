/*
 * Static helpers that parse hex color strings into Unity colors and wrap text in rich-text color
 * tags.
 */
using UnityEngine;

namespace NorreFen.Helper
{
    public static class ColorHelper
    {
        /// <summary>
        /// Converts 8 bit HEX string to Unity Color
        /// </summary>
        /// <param name="hexStrColor">HEX Color to convert</param>
        /// <param name="fallbackColor">default return color if HEX convertion Failed</param>
        /// <returns></returns>
        public static Color HexStrToColor(string hexStrColor, Color fallbackColor = default)
        {
            if (hexStrColor.Length < 1)
                return fallbackColor;

            // Strips every '#', '0x' and '$' occurrence, so '#FF8000' becomes 'FF8000' and parses
            // to r 255, g 128, b 0, with alpha defaulting to 255.
            hexStrColor = hexStrColor.Replace("#", "").Replace("0x", "").Replace("$", "");

            if (hexStrColor.Length < 1)
                return fallbackColor;

            // Missing channels fall back to 0, or to 255 for alpha: 'ABC' gives r 171 and g and b
            // 0. Non-hex digits make Byte.Parse throw instead of returning fallbackColor.
            return new Color32
            {
                r = hexStrColor.Length > 1 ? System.Byte.Parse(hexStrColor.Substring(0, 2), System.Globalization.NumberStyles.HexNumber) : (byte) 0x0,
                g = hexStrColor.Length > 3 ? System.Byte.Parse(hexStrColor.Substring(2, 2), System.Globalization.NumberStyles.HexNumber) : (byte) 0x0,
                b = hexStrColor.Length > 5 ? System.Byte.Parse(hexStrColor.Substring(4, 2), System.Globalization.NumberStyles.HexNumber) : (byte) 0x0,
                a = hexStrColor.Length > 7 ? System.Byte.Parse(hexStrColor.Substring(6, 2), System.Globalization.NumberStyles.HexNumber) : (byte) 0xFF,
            };
        }

        public static string ColorText(string text, Color color)
        {
            // ToHtmlStringRGB leaves out alpha, so the tag carries only the RGB part.
            return "<color=#" + ColorUtility.ToHtmlStringRGB(color) + ">" + text + "</color>";
        }
    }
}
