// Stand-in for java.util.Locale (Xamarin: Java.Util.Locale); the default is the device's locale.
namespace Java.Util
{
    public sealed class Locale : Java.Lang.Object
    {
        public Locale(string iLanguage) : this(iLanguage, string.Empty)
        {
        }

        public Locale(string iLanguage, string iCountry)
        {
            Language = (iLanguage ?? string.Empty).ToLowerInvariant();
            Country = (iCountry ?? string.Empty).ToUpperInvariant();
        }

        /// <summary>
        /// The device's locale ("en_GB" style), read when the process starts.
        /// </summary>
        public static Locale Default { get; } = Parse(Android.App.ActivityThread.DeviceLocale);

        public string Language { get; }

        internal string Country { get; }

        public override string ToString()
        {
            return Country.Length == 0 ? Language : Language + "_" + Country;
        }

        static Locale Parse(string iLocale)
        {
            string[] arParts = (iLocale ?? "en_GB").Split('_', '-');
            return new Locale(arParts[0], arParts.Length > 1 ? arParts[1] : string.Empty);
        }
    }
}
