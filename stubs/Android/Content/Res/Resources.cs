// Stand-in for android.content.res.Resources and Configuration (Xamarin: Android.Content.Res):
// one per process; strings follow the Configuration's locale.
using Android.App;
using Android.Util;

namespace Android.Content.Res
{
    public class Resources : Java.Lang.Object
    {
        readonly AppProcess m_apProcess;
        Configuration m_cConfiguration;

        internal Resources(AppProcess iProcess)
        {
            m_apProcess = iProcess;
            m_cConfiguration = new Configuration { Locale = Java.Util.Locale.Default };
            DisplayMetrics = new DisplayMetrics(iProcess.Device.Tablet);
        }

        public DisplayMetrics DisplayMetrics { get; private set; }

        public Configuration Configuration
        {
            get { return m_cConfiguration; }
        }

        internal string Language
        {
            get { return m_cConfiguration.Locale?.Language ?? string.Empty; }
        }

        public void UpdateConfiguration(Configuration iConfiguration, DisplayMetrics iMetrics)
        {
            // Keeps the given object itself, so later changes to it show here, whereas Android
            // copies the values into its own configuration.
            m_cConfiguration = iConfiguration;
            if (iMetrics != null)
                DisplayMetrics = iMetrics;
        }

        public string GetString(int iId)
        {
            return m_apProcess.Table.GetString(iId, Language);
        }

        public string[] GetStringArray(int iId)
        {
            return m_apProcess.Table.GetStringArray(iId, Language);
        }

        /// <summary>
        /// Stand-in for android.content.res.Resources.NotFoundException.
        /// </summary>
        public class NotFoundException : Java.Lang.Exception
        {
            public NotFoundException(string iMessage) : base(iMessage)
            {
            }
        }
    }

    public class Configuration : Java.Lang.Object
    {
        public Java.Util.Locale Locale { get; set; }
    }
}
