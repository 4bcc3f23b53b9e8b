/*
 * Shows a server-provided HTML page in a WebView under a toolbar with a back arrow. OnCreate reads
 * the title and the page id from the intent extras. GetAndFillWebViewFromNetwork then shows a wait
 * message and asks FrontController for that page on a chained background task. Back on the UI
 * thread, it loads the returned article or shows a connection error whose callback repeats the
 * request.
 */
using System;
using System.Threading.Tasks;

using Android.App;
using Android.Content;
using Android.Graphics;
using Android.OS;
using Android.Runtime;
using Android.Views;
using Android.Webkit;

using AndroidHUD;

using Java.Lang;
using Java.Net;

using TorleLia;

using RestSharp;

using Exception = System.Exception;
using String = System.String;
using Android.Util;
using Android.Support.V7.App;
using Android.Support.V7.Widget;

namespace BeldaVan
{
    /// <summary>
    /// Web View Page Generic Activity.
    /// </summary>
    [Activity(Label = "WebViewPageGenericActivity")]
    public class WebViewPageGenericActivity : AppCompatActivity
    {
        WebView m_webView;
        Task m_tTask;
        private Android.Support.V7.Widget.Toolbar m_tToolBar;
        /// <summary>
        /// Page id from the PK_STATIC_TYPE extra, sent as the request parameter of the same name.
        /// </summary>
        string m_sWebPageID;

        protected override void OnCreate(Bundle savedInstanceState)
        {
            base.OnCreate(savedInstanceState);

            // Seed task so the first request has something to ContinueWith; each later request,
            // such as a retry, waits for the previous one to finish.
            m_tTask = Task.Factory.StartNew(() => { });

            // Create your application here
            SetContentView(Resource.Layout.webview_page_layout);

            this.m_tToolBar = this.FindViewById<Android.Support.V7.Widget.Toolbar>(Resource.Id.toolbar);
            this.SetSupportActionBar(this.m_tToolBar);
            // The title comes from the PK_HEADER_TITLE extra and is also set as the action bar
            // window title below.
            this.Title = Intent.GetStringExtra(ParamsInfo.PK_HEADER_TITLE);

            this.SupportActionBar.SetHomeAsUpIndicator(Resource.Drawable.screen_left_arrow);
            this.SupportActionBar.SetDisplayHomeAsUpEnabled(true);
            SupportActionBar.SetWindowTitle(this.Title);
            m_webView = FindViewById<WebView>(Resource.Id.wv_webview);

            m_sWebPageID = Intent.GetStringExtra(ParamsInfo.PK_STATIC_TYPE);

            GetAndFillWebViewFromNetwork();
        }

        /// <summary>
        /// Executed when the actionbar's visible button is clicked.
        /// </summary>
        /// <returns>Allow the further execution of the event</returns>
        /// <param name='iItem'>The ActionButton's iten</param>
        public override bool OnOptionsItemSelected(IMenuItem iItem)
        {
            int m_iItemId = iItem.ItemId;

            // Check if the active activity has to go back on the previous activity in the stack
            if (m_iItemId == Android.Resource.Id.Home)
            {
                // The up arrow closes this activity instead of navigating to a parent, returning
                // to whatever was below it in the stack.
                this.Finish();
                return true;
            }
            else
            {
                return base.OnOptionsItemSelected(iItem);
            }
        }

        /// <summary>
        /// Download and Display the webView from the Network.
        /// </summary>
        void GetAndFillWebViewFromNetwork()
        {
            AndHUD.Shared.Show(this, Resources.GetString(Resource.String.downloading_message));

            // ContinueWith with no options runs even when the previous request threw, so a retry
            // still gets sent.
            m_tTask = m_tTask.ContinueWith(t =>
            {
                InformationData m_clrInformation = new InformationData();

                m_clrInformation.AddParam(ParamsInfo.PK_STATIC_TYPE, m_sWebPageID);

                // Returns only when the reply is in. The result is cast to WebViewResponseResult
                // to reach data.article.
                WebViewResponseResult m_clrResponseResult = (WebViewResponseResult)FrontController.Instance.Execute(CommandType.COMMANDREQUEST.CR_ASYNC_GETSTATICWEBVIEW, m_clrInformation);

                this.RunOnUiThread(() =>
                {
                    AndHUD.Shared.Dismiss(this);

                    // Statuses other than success and connection error only remove the wait
                    // message and leave the WebView as it was.
                    switch (m_clrResponseResult.Status)
                    {
                        case ResponseResult.RESPONDSTATUS.RS_SUCCESS:
                            // With a null base URL the HTML string is rendered directly, with no
                            // base for relative links.
                            m_webView.LoadDataWithBaseURL(null, m_clrResponseResult.data.article, "text/html", "UTF-8", null);
                            break;
                        case ResponseResult.RESPONDSTATUS.RS_CONNECTION_ERROR:
                            PerformConnectionLost();
                            break;
                    }
                });
            });
        }

        void PerformConnectionLost()
        {
            AndHUD.Shared.ShowError(this, Resources.GetString(Resource.String.connection_lost),
                                    MaskType.None,
                                    new TimeSpan(90, 90, 90, 90),
                                    OnOkMessageClick);
        }

        /// <summary>
        /// Raises the destroy event.
        /// </summary>
        protected override void OnDestroy()
        {
            base.OnDestroy();
            // Dismissing here removes a wait message that may still be showing when the activity
            // is destroyed.
            AndHUD.Shared.Dismiss(this);
        }

        void OnOkMessageClick()
        {
            GetAndFillWebViewFromNetwork();
        }
    }
}
