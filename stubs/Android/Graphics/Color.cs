// Stand-in for android.graphics.Color and Bitmap (Xamarin: Android.Graphics).
using System.Collections.Generic;
using System.Globalization;

namespace Android.Graphics
{
    public struct Color
    {
        static readonly Dictionary<string, uint> s_dNames = new Dictionary<string, uint>
        {
            { "black", 0xFF000000 }, { "darkgray", 0xFF444444 }, { "gray", 0xFF888888 },
            { "lightgray", 0xFFCCCCCC }, { "white", 0xFFFFFFFF }, { "red", 0xFFFF0000 },
            { "green", 0xFF00FF00 }, { "blue", 0xFF0000FF }, { "yellow", 0xFFFFFF00 },
            { "cyan", 0xFF00FFFF }, { "magenta", 0xFFFF00FF }, { "aqua", 0xFF00FFFF },
            { "fuchsia", 0xFFFF00FF }, { "darkgrey", 0xFF444444 }, { "grey", 0xFF888888 },
            { "lightgrey", 0xFFCCCCCC }, { "lime", 0xFF00FF00 }, { "maroon", 0xFF800000 },
            { "navy", 0xFF000080 }, { "olive", 0xFF808000 }, { "purple", 0xFF800080 },
            { "silver", 0xFFC0C0C0 }, { "teal", 0xFF008080 }
        };

        readonly uint m_uArgb;

        Color(uint iArgb)
        {
            m_uArgb = iArgb;
        }

        /// <summary>
        /// "#RRGGBB", "#AARRGGBB" or a colour name; anything else throws, as Android does.
        /// </summary>
        public static Color ParseColor(string iColorString)
        {
            if (iColorString != null && iColorString.StartsWith("#")
                && (iColorString.Length == 7 || iColorString.Length == 9)
                && uint.TryParse(iColorString.Substring(1), NumberStyles.AllowHexSpecifier, CultureInfo.InvariantCulture, out uint uValue))
                return new Color(iColorString.Length == 7 ? 0xFF000000 | uValue : uValue);
            if (iColorString != null && s_dNames.TryGetValue(iColorString.ToLowerInvariant(), out uint uNamed))
                return new Color(uNamed);
            // Every failure lands here with this one exception, including null, empty, and "#"
            // strings whose digits are not hex. Android's parseColor instead throws
            // NullPointerException for null, StringIndexOutOfBoundsException for empty, and
            // NumberFormatException for bad hex digits.
            throw new Java.Lang.IllegalArgumentException("Unknown color");
        }

        public override string ToString()
        {
            return (m_uArgb >> 24) == 0xFF ? "#" + (m_uArgb & 0xFFFFFF).ToString("X6") : "#" + m_uArgb.ToString("X8");
        }
    }

    /// <summary>
    /// A decoded image: here the image's bytes as fetched.
    /// </summary>
    public sealed class Bitmap : Java.Lang.Object
    {
        internal Bitmap(byte[] iBytes)
        {
            Bytes = iBytes;
        }

        internal byte[] Bytes { get; }

        public sealed class Config : Java.Lang.Object
        {
            Config()
            {
            }

            public static Config Rgb565 { get; } = new Config();
        }
    }
}
