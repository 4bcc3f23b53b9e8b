/*
 * Shows one article as HTML in a WebView. OnCreate sets up the toolbar with the title from the
 * launching intent, then calls GetAndFillWebViewFromNetwork, which shows a wait indicator and, in
 * a continuation chained on m_tTask, runs the tech table command with the article id extra. Back
 * on the UI thread the HTML is loaded on success, and a connection error shows an error panel
 * whose confirmation repeats the whole request.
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
using Android.Support.V7.App;
using Android.Support.V7.Widget;

namespace BeldaVan
{
    [Activity(Label = "WebViewPageActivity")]
    public class WebViewPageActivity : AppCompatActivity
    {
        WebView m_webView;
        Task m_tTask;
        string m_sWebPageID;
        Android.Support.V7.Widget.Toolbar m_tToolBar;

        protected override void OnCreate(Bundle savedInstanceState)
        {
			base.OnCreate (savedInstanceState);

            // A completed empty task that serves as the head of the chain, so each load, retries
            // included, starts only after the previous one ends.
            m_tTask = Task.Factory.StartNew(() =>
                {
                });

            SetContentView(Resource.Layout.webpage_view_layout);

            m_tToolBar = (Android.Support.V7.Widget.Toolbar)FindViewById(Resource.Id.toolbar);
            SetSupportActionBar(m_tToolBar);

            this.Title = Intent.GetStringExtra(ParamsInfo.PK_HEADER_TITLE);
            SupportActionBar.SetHomeAsUpIndicator(Resource.Drawable.ic_action_arrow_left);
            SupportActionBar.SetDisplayHomeAsUpEnabled(true);
            SupportActionBar.SetWindowTitle(this.Title);

            if (savedInstanceState != null)
            {
                RecostructionUtils.ReInit(this);
            }

            m_webView = FindViewById<WebView>(Resource.Id.webView1);

            GetAndFillWebViewFromNetwork();
		}

        public override bool OnOptionsItemSelected(IMenuItem iItem)
        {
            var i = iItem.ItemId;
            if (i == Android.Resource.Id.Home)
            {
                Finish();
                return true;
            }
            return base.OnOptionsItemSelected(iItem);
        }

        void GetAndFillWebViewFromNetwork()
        {
            AndHUD.Shared.Show(this,
                Resources.GetString(Resource.String.common_wait_text),
                -1,
                MaskType.Black);

            m_tTask = m_tTask.ContinueWith((t) =>
            {
                // Read inside the continuation, so every retry reuses the same intent extra.
                m_sWebPageID = Intent.GetStringExtra(ParamsInfo.PK_ARTICLE_ID);

                InformationData infData = new InformationData();
                infData.AddParam(ParamsInfo.PK_ARTICLE_ID, m_sWebPageID);

                // The explicit cast expects this command to return a WebViewResponseResult; any
                // other result type throws InvalidCastException inside the continuation.
                WebViewResponseResult result = (WebViewResponseResult)FrontController.Instance.Execute(CommandType.COMMANDREQUEST.CR_ASYNC_GETTECHTABLE,
                    infData);

                RunOnUiThread(() =>
                {
                    AndHUD.Shared.Dismiss(this);
                    switch (result.Status)
                    {
                        case ResponseResult.RESPONDSTATUS.RS_SUCCESS:
                            // Passes the returned HTML string itself, with no base URL, as UTF-8
                            // text/html.
                            m_webView.LoadDataWithBaseURL(null, result.data.article, "text/html", "UTF-8", null);
                            break;
                        case ResponseResult.RESPONDSTATUS.RS_CONNECTION_ERROR:
                            PerformConnectionLost();
                            break;
                    }
                });
            });
        }

        protected override void OnDestroy()
        {
            base.OnDestroy();
            AndHUD.Shared.Dismiss(this);
        }

        void PerformConnectionLost()
        {
            AndHUD.Shared.ShowError(this,
                Resources.GetString(Resource.String.common_conlost_text),
                MaskType.None,
                new TimeSpan(90, 90, 90, 90),
                OnOkMessageClick);
        }

        /// <summary>
        /// Retries by issuing the same request again, which shows a fresh wait indicator and chains
        /// another continuation.
        /// </summary>
        void OnOkMessageClick()
        {
            GetAndFillWebViewFromNetwork();
        }
	}
}
