/*
 * Reads the device locale and switches the locale used by a given activity's resources, first
 * mapping the app's two stored language values to the codes "en" and "it".
 */
using Android.App;
using Android.Content;
using Android.Content.Res;
using Android.Util;
using Java.Lang;
using Java.Util;
using System;

namespace BeldaVan
{
    public class I18nHelper
    {
        public enum Languages
        {
            it_IT,
            en_UK
        }

        /// <summary>
        /// Gets the device locale.
        /// </summary>
        /// <value>The device language.</value>
        public static string DeviceLanguage
        {
            get
            {
                // Java's default locale string, language then country, such as en_US.
                return Java.Util.Locale.Default.ToString();
            }
        }

        /// <summary>
        /// Changes the phone's language bundle.
        /// </summary>
        /// <param name="i_LangCode">Language code.</param>
        /// <param name="i_Context">Application Context.</param>
        public static void ChangeLanguageBundle(string i_LangCode, Activity i_Context)
        {
			// Any other value is kept as given and lowercased; a null code throws at ToLower.
			if(i_LangCode == TorleLia.ParamsInfo.PV_LANG_EN)
            {
                i_LangCode = "en";
            }
            else if (i_LangCode == TorleLia.ParamsInfo.PV_LANG_IT)
            {
                i_LangCode = "it";
            }
            Resources res = i_Context.Resources;
            DisplayMetrics dm = res.DisplayMetrics;
            Configuration conf = res.Configuration;
            conf.Locale = new Java.Util.Locale(i_LangCode.ToLower());
            // Resource lookups made through this Resources after the update use the new locale.
            res.UpdateConfiguration(conf, dm);
        }
    }
}
