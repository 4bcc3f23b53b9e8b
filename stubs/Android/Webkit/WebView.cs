// Stand-in for android.webkit.WebView (Xamarin: Android.Webkit.WebView): keeps the HTML it is given.
using Android.Content;
using Android.Views;

namespace Android.Webkit
{
    public class WebView : View
    {
        public WebView(Context iContext) : base(iContext)
        {
        }

        internal string Html { get; private set; }

        public void LoadDataWithBaseURL(string iBaseUrl, string iData, string iMimeType, string iEncoding, string iHistoryUrl)
        {
            Html = iData;
        }
    }
}
