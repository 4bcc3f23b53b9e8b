// Stand-in for android.util.DisplayMetrics and ComplexUnitType (Xamarin: Android.Util): a phone
// screen, or a tablet's when the device is one.
namespace Android.Util
{
    public class DisplayMetrics : Java.Lang.Object
    {
        internal DisplayMetrics(bool iTablet)
        {
            WidthPixels = iTablet ? 1600 : 1080;
            Density = iTablet ? 2f : 3f;
        }

        public int WidthPixels { get; }

        public float Density { get; }
    }

    public enum ComplexUnitType
    {
        Dip = 1
    }
}
