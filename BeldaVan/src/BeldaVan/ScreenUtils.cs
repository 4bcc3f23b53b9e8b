using System;

using Android.App;
using Android.Content;
using Android.Content.PM;
using Android.OS;
using Android.Runtime;
using Android.Views;
using Android.Widget;

using Android.Util;

namespace BeldaVan
{
    public class CustomButtonSize
    {
        #region Variables Declaration
        public float widthButton;
        public float heightButton;
        #endregion

        /// <summary>
        /// Initializes a new instance of the <see cref="BeldaVan.CustomButtonSize"/> class.
        /// </summary>
        /// <param name="iWidth">my width</param>
        /// <param name="iHeight">my height</param>
        public CustomButtonSize(float iWidth, float iHeight)
        {
            this.widthButton = iWidth;
            this.heightButton = iHeight;
        }
    }
    public static class ScreenUtils
    {
        /// <summary>
        /// Gets the button size.
        /// </summary>
        /// <returns>The button size.</returns>
        /// <param name="iScreenWidth">my screen width</param>
        /// <param name="iScreenHeight">my screen height</param>
        /// <param name="iRealButtonWidth">my realbutton width</param>
        /// <param name="iRealButtonHeight">my realbutton height</param>
        /// <param name="iSizeFactor">my scale factor</param>
        public static CustomButtonSize GetButtonSize(float iScreenWidth, float iScreenHeight, 
                                                     float iRealButtonWidth, float iRealButtonHeight, 
                                                     float iSizeFactor)
        {
            // Example: screen 1080, factor 3 gives width 360; a 720x480 image gives proportion 2
            // and height 240.
            float m_fWidth = iScreenWidth / iSizeFactor; // button width for fragment1 frame item
            // Zero screen width or factor gives infinities or NaN, not an exception.
            float m_fProporz = iRealButtonWidth / m_fWidth;
            float m_fHeight = iRealButtonHeight / m_fProporz;

            return new CustomButtonSize(m_fWidth, m_fHeight);
        }

        /// <summary>
        /// Converts the pixels to dp.
        /// </summary>
        /// <returns>The pixels to dp.</returns>
        /// <param name="iPixelValue">my pixel</param>
        /// <param name="iDensity">my density</param>
        public static int ConvertPixelsToDp(float iPixelValue, float iDensity)
        {
            // Divides by the density scale itself (2.0 for xhdpi) and truncates toward zero.
            int m_iDp = (int)((iPixelValue) / iDensity);
            return m_iDp;
        }

        /// <summary>
        /// Converts the dp to pixel.
        /// </summary>
        /// <returns>The dp to pixel.</returns>
        /// <param name="iDp">Dp.</param>
        /// <param name="iDensity">Density.</param>
        public static int ConvertDpToPixel(float iDp, float iDensity)
        {
            // Here density is expected as dpi, divided by the 160 dpi baseline, unlike
            // ConvertPixelsToDp; 100 dp at 320 dpi gives 200 px.
            float m_fPixel = iDp * (iDensity / 160);
            return (int)System.Math.Round(m_fPixel);
        }

        /// <summary>
        /// Determines if is tablet the specified metrics.
        /// </summary>
        /// <returns><c>true</c> if is tablet the specified metrics; otherwise, <c>false</c>.</returns>
        /// <param name="iMetrics">My metrics.</param>
        public static bool IsTablet(DisplayMetrics iMetrics)
        {
            int m_iWidth = ConvertPixelsToDp(iMetrics.WidthPixels, iMetrics.Density);

            // Wider than 590 dp counts as a tablet; 1080 px at density 3 is 360 dp, a phone.
            if (m_iWidth > 590)
                return true;

            return false;
        }
    }
}
