/*
 * A fragment that loads a static page into a WebView, with the page type given through WebPageID
 * rather than read from an intent. OnCreateView inflates the layout and starts the load only the
 * first time, returning the cached view afterwards; the page type is saved and restored under the
 * PK_STATIC_TYPE key. The load runs in a continuation on m_tTask, and its result is applied on the
 * activity's UI thread, where a connection error offers a retry through OnOkMessageClick.
 */
using System;
using System.Text;
using Android.App;
using Android.Content;
using Android.OS;
using Android.Runtime;
using Android.Views;
using Android.Widget;
using Android.Webkit;
using TorleLia;
using System.Threading.Tasks;
using AndroidHUD;
using Android.Support.V4.App;

namespace BeldaVan
{
	public class WebViewPageFragment : Android.Support.V4.App.Fragment
    {
        WebView m_webView;
        bool m_bAlreadyFilled = false;
        Task m_tTask;
        string m_sWebPageID;
        View m_vView;

        public WebViewPageFragment()
        {
        }

        /// <summary>
        /// Static page type sent with the request; set it before the fragment first creates its
        /// view, since that is when loading starts.
        /// </summary>
        public string WebPageID
        {
            get { return m_sWebPageID; }
            set { m_sWebPageID = value; }
        }

        public override void OnCreate(Bundle savedInstanceState)
        {
			base.OnCreate (savedInstanceState);
        }

		public override View OnCreateView (LayoutInflater inflater, ViewGroup container, Bundle savedInstanceState)
		{
            // Replaced with a fresh completed task on every OnCreateView, so the chain restarts
            // each time the view is requested.
            m_tTask = Task.Factory.StartNew(() =>
                { 
                });

            if (savedInstanceState != null)
            {
                // Restores the value stored by OnSaveInstanceState, replacing anything set through
                // WebPageID.
                m_sWebPageID = savedInstanceState.GetString(ParamsInfo.PK_STATIC_TYPE);
            }

            if (m_bAlreadyFilled == false)
            {
                m_vView = inflater.Inflate(Resource.Layout.webpage_data_layout, container, false);
                m_webView = m_vView.FindViewById<WebView>(Resource.Id.webView1);

                GetAndFillWebViewFromNetwork();

                m_bAlreadyFilled = true;
            }

			return m_vView;
		}

        public override void OnSaveInstanceState(Bundle outState)
        {
            // Saved under the same key that OnCreateView reads back on restore.
            outState.PutString(ParamsInfo.PK_STATIC_TYPE, m_sWebPageID);
            base.OnSaveInstanceState(outState);
        }

        void GetAndFillWebViewFromNetwork()
        {
            AndHUD.Shared.Show(this.Activity,
                Resources.GetString(Resource.String.common_wait_text),
                -1,
                MaskType.Black);
            
            m_tTask = m_tTask.ContinueWith((t) =>
            {
                InformationData infData = new InformationData();
                // Sent under PK_STATIC_TYPE, the same key used for the saved state.
                infData.AddParam(ParamsInfo.PK_STATIC_TYPE, m_sWebPageID);

                WebViewResponseResult result = (WebViewResponseResult)FrontController.Instance.Execute(CommandType.COMMANDREQUEST.CR_ASYNC_GETSTATICWEBVIEW,
                    infData);

                // Once the fragment is detached there is no activity, and nothing is left to show.
                this.Activity?.RunOnUiThread(() =>
                {
                    AndHUD.Shared.Dismiss(this.Activity);

                    switch (result.Status)
                    {
                        case ResponseResult.RESPONDSTATUS.RS_SUCCESS:
                            m_webView.LoadDataWithBaseURL(null, result.data.article, "text/html", "UTF-8", null);
                            break;
                        case ResponseResult.RESPONDSTATUS.RS_CONNECTION_ERROR:
                            PerformConnectionLost();
                            break;
                    }
                });
            });
        }

        public override void OnDestroy()
        {
            base.OnDestroy();
            // Clears the hosting activity's wait indicator when the fragment is destroyed.
            AndHUD.Shared.Dismiss(this.Activity);
        }

        void PerformConnectionLost()
        {
            AndHUD.Shared.ShowError(this.Activity,
                Resources.GetString(Resource.String.common_conlost_text),
                MaskType.None,
                new TimeSpan(90, 90, 90, 90),
                OnOkMessageClick);
        }

        /// <summary>
        /// Retrying repeats the request with the current WebPageID and shows the wait indicator
        /// again.
        /// </summary>
        void OnOkMessageClick()
        {
            GetAndFillWebViewFromNetwork();
        }
	}
}
