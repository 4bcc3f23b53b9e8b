/*
 * Shows the detail page of one push notification as HTML in a WebView under a toolbar titled from
 * the notification_header resource. The notification id comes from the PK_NOTFIC_ID extra, which
 * SplashActivity sets when a message arrives. GetAndFillWebViewFromNetwork requests the detail on
 * a chained background task and loads the article on the UI thread. Connection errors, and any
 * exception thrown by the request, show a dialog whose callback repeats the request, and opening
 * the page clears the app badge.
 */
using System;
using System.Threading.Tasks;

using Android.App;
using Android.Content;
using Android.OS;
using Android.Runtime;
using Android.Views;
using Android.Webkit;

using AndroidHUD;

using Java.Lang;
using Java.Net;

using TorleLia;

using Newtonsoft.Json;

using Solnetra;

using RestSharp;

using Exception = System.Exception;
using String = System.String;
using Android.Util;

using Android.Support.V7.App;
using Android.Support.V7.Widget;
using Android.Graphics;

namespace BeldaVan
{
    /// <summary>
    /// Web View Page Notification Activity.
    /// </summary>
    [Activity(Label = "WebViewPageNotificationActivity")]
    public class WebViewPageNotificationActivity : AppCompatActivity
    {
        WebView m_webView;
        Task m_tTask;
        /// <summary>
        /// Kept between requests so a retry reuses the id read in OnCreate.
        /// </summary>
        String m_sNotificationID;
        private Android.Support.V7.Widget.Toolbar m_tToolBar;

        protected override void OnCreate(Bundle savedInstanceState)
        {
            base.OnCreate(savedInstanceState);

            // Finished seed task for the request chain. Each new request, including retries,
            // starts only after the previous one ends.
            m_tTask = Task.Factory.StartNew(() => { });

            // Create your application here
            SetContentView(Resource.Layout.webview_page_layout);

            this.m_tToolBar = this.FindViewById<Android.Support.V7.Widget.Toolbar>(Resource.Id.toolbar);
            this.SetSupportActionBar(this.m_tToolBar);
            this.Title = this.Resources.GetString(Resource.String.notification_header);

            SupportActionBar.SetHomeAsUpIndicator(Resource.Drawable.screen_left_arrow);
            this.SupportActionBar.SetDisplayHomeAsUpEnabled(true);
            SupportActionBar.SetWindowTitle(this.Title);
            m_webView = FindViewById<WebView>(Resource.Id.wv_webview);

            // Arrives as a string; SplashActivity builds it with ToString on the notification's
            // id.
            m_sNotificationID = Intent.GetStringExtra(ParamsInfo.PK_NOTFIC_ID);

            GetAndFillWebViewFromNetwork();

            //cancel on notification list activity
            Solnetra.PushManager m_clPushManager = Solnetra.PushManager.GetInstance(this.BaseContext);
            // Clears Solnetra's badge count when the page opens, as doOnMessageReceive also does.
            m_clPushManager.BadgeNumber = 0;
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
                // The back arrow just finishes this activity.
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

            // The default ContinueWith options run this even after an earlier request threw, so a
            // retry after an exception is still sent.
            m_tTask = m_tTask.ContinueWith(t =>
            {
                InformationData m_clrInformation = new InformationData();

                // Reads the extra again if the field is still empty when the task runs.
                if(String.IsNullOrEmpty(m_sNotificationID))
                    m_sNotificationID = Intent.GetStringExtra(ParamsInfo.PK_NOTFIC_ID);

                m_clrInformation.AddParam(ParamsInfo.PK_NOTFIC_ID, m_sNotificationID);

                // Runs on the worker thread and returns when the reply is in. The result is cast
                // to WebViewResponseResult for data.article.
                WebViewResponseResult m_clrResponseResult = (WebViewResponseResult)FrontController.Instance.Execute(CommandType.COMMANDREQUEST.CR_ASYNC_GETNOTFICDETAIL, m_clrInformation);

                this.RunOnUiThread(() =>
                {
                    AndHUD.Shared.Dismiss(this);

                    // Only success and connection errors change the screen; any other status just
                    // removes the wait message.
                    switch (m_clrResponseResult.Status)
                    {
                        case ResponseResult.RESPONDSTATUS.RS_SUCCESS:    
                            // A null base URL loads the HTML string directly, with no base for
                            // relative links.
                            m_webView.LoadDataWithBaseURL(null, m_clrResponseResult.data.article, "text/html", "UTF-8", null);
                            break;
                        case ResponseResult.RESPONDSTATUS.RS_CONNECTION_ERROR:
                            PerformConnectionLost();
                            break;
                    }
                });
            });
            // A request that throws still replaces the wait message with the error and its retry.
            m_tTask.ContinueWith(t => RunOnUiThread(PerformConnectionLost), TaskContinuationOptions.OnlyOnFaulted);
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
            // Removes a wait message that may still be showing when the activity is destroyed.
            AndHUD.Shared.Dismiss(this);
        }

        void OnOkMessageClick()
        {
            GetAndFillWebViewFromNetwork();
        }
    }
}
