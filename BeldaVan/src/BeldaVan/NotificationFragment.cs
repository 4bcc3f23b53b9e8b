/*
 * Shows a paged notification list with pull-to-refresh and loading more on scroll. Every page
 * request is chained onto m_tTask, runs FrontController's get-notifications command off the UI
 * thread, and posts the result back to the UI thread. There it either builds a new list and
 * adapter (first page after creation or refresh) or appends to the existing list. The fields
 * m_iCurrentPage, m_bFirstTime and m_bNoMoreElem hold the paging state: scrolling to the bottom
 * moves to the next page, a refresh resets all three, and a short page stops further paging. A
 * notification id set through NotificationToOpen is opened after the next non-empty load.
 */
using System;
using System.Collections.Generic;

using Android.Content;
using Android.OS;
using Android.Support.V4.App;
using Android.Views;
using Android.Widget;
using AndroidHUD;
using TorleLia;

namespace BeldaVan
{
    public class NotificationFragment : Android.Support.V4.App.Fragment
    {
        private NotificationListAdapter m_aNotificationsAdapter;
        private List<NotificationModel> m_lNotificationsList;
        /// <summary>
        /// Request chain shared by first load, refresh, retry and paging, so that pages arrive in
        /// the order they were asked for.
        /// </summary>
        private System.Threading.Tasks.Task m_tTask;
        private View m_vView;
        /// <summary>
        /// Must match ParamsInfo.PV_PAGELIMIT, the page size sent; a shorter page ends paging.
        /// </summary>
        private int m_iPageLimit = 10;
        private string m_sUserID;
        private TextView m_tvEmptyView;
        private PullToRefresharp.Android.Widget.ListView m_lListView;
        /// <summary>
        /// Zero-based page index sent as PK_PAGENUM.
        /// </summary>
        private int m_iCurrentPage = 0;
        /// <summary>
        /// True when the next successful page must replace the list and adapter instead of
        /// appending to them.
        /// </summary>
        private bool m_bFirstTime = true;
        /// <summary>
        /// Set when a page shorter than m_iPageLimit arrives; blocks scroll paging until a refresh.
        /// </summary>
        private bool m_bNoMoreElem = false;
        private string m_sNotificationToOpen = string.Empty;

        public NotificationFragment()
        {
            // Seeds the chain with an empty started task so the first ContinueWith has something
            // to follow.
            m_tTask = System.Threading.Tasks.Task.Factory.StartNew(()=>{});
        }

        /// <summary>
        /// A caller sets a notification id here; the next successful non-empty load opens it in
        /// WebViewPageNotificationActivity and clears it.
        /// </summary>
        public string NotificationToOpen
        {
            get { return m_sNotificationToOpen;}
            set{ m_sNotificationToOpen = value;}
        }

        public override View OnCreateView(LayoutInflater inflater, ViewGroup container,Bundle savedInstanceState)
        {
            // The view is built once; on later calls the same view, list and loaded pages are
            // returned without a new request.
            if (m_vView == null)
            {
                m_vView = inflater.Inflate(Resource.Layout.NotificationFragment, container, false);
                m_lListView = m_vView.FindViewById<PullToRefresharp.Android.Widget.ListView>(Resource.Id.List);
                m_lListView.RefreshActivated += new EventHandler (RefreshMyContent);
                m_tvEmptyView = m_vView.FindViewById<TextView>(Resource.Id.emptyTextNotifications);
                m_tvEmptyView.Visibility = ViewStates.Gone;
                m_lListView.ItemClick += new EventHandler<AdapterView.ItemClickEventArgs> (OnListItemClick);
                m_lListView.ScrollStateChanged += (sender, e) => OnScrollStateChange(e.ScrollState);
                GetAndFillListFromNetwork();
                // Sets the Solnetra badge count to zero when the list is first built.
                Solnetra.PushManager.GetInstance(Context).BadgeNumber = 0;
            }
            return m_vView;
        }

        void RefreshMyContent (object sender, System.EventArgs e)
        {
            // Resets paging to page 0 and replaces the list on the next result; OnRefreshCompleted
            // runs as soon as the request is queued, not when the data arrives.
            this.Activity.RunOnUiThread( ()=> 
                {
                    m_iCurrentPage = 0;
                    m_bNoMoreElem = false;
                    m_bFirstTime = true;
                    GetAndFillListFromNetwork();
                    m_lListView.OnRefreshCompleted ();
                });
        }
   
        public override void OnResume()
        {
            base.OnResume();
        }

        public override void OnDestroy()
        {
            base.OnDestroy();
            AndHUD.Shared.Dismiss(Activity);
        }

        private void GetAndFillListFromNetwork()
        {
            // The wait HUD is shown on the calling thread and closed when the result reaches the
            // UI thread.
            AndHUD.Shared.Show(Activity, Resources.GetString(Resource.String.WaitMessageText), -1, MaskType.Black);
            m_tTask = m_tTask.ContinueWith((t) =>
                {
                    InformationData cData = new InformationData ();
                    cData.AddParam (ParamsInfo.PK_PAGENUM, m_iCurrentPage.ToString());
                    cData.AddParam (ParamsInfo.PK_PAGELIMIT, ParamsInfo.PV_PAGELIMIT);
                    ISharedPreferences prefs = Android.Preferences.PreferenceManager.GetDefaultSharedPreferences (Activity);
                    // The user id is read into m_sUserID but is not added to the request; only
                    // page number, page size and push id are sent.
                    m_sUserID = prefs.GetString (ParamsInfo.PK_USERID, String.Empty);
                    cData.AddParam (ParamsInfo.PK_PUSHID, prefs.GetString (ParamsInfo.PK_PUSHID, String.Empty));
                    // A local, so a later request cannot overwrite it before this page is shown.
                    NotificationListResponseResult m_clrResponseResult = (NotificationListResponseResult)FrontController.Instance.Execute (CommandType.COMMANDREQUEST.CR_ASYNC_GETNOTIFICATIONS, cData);
                    this.Activity.RunOnUiThread(()=>{
                        AndHUD.Shared.Dismiss(Activity);

                    switch(m_clrResponseResult.Status)
                    {
                        case ResponseResult.RESPONDSTATUS.RS_SUCCESS:
                            m_tvEmptyView.Visibility = ViewStates.Gone;
                            // An empty page shows the empty view, and the list already held stays
                            // as it is.
                            if(!m_clrResponseResult.IsEmpty)
                            {
                                // Example: after a refresh the first page builds a new list of,
                                // say, 10 items and a new adapter; the next scroll adds page 1 to
                                // that same list.
                                if(m_bFirstTime)
                                {
                                    m_bFirstTime = false;
                                    m_lNotificationsList = new List<NotificationModel>();
                                    m_lNotificationsList.AddRange(m_clrResponseResult.data.notifications);
                                    m_aNotificationsAdapter = new NotificationListAdapter(this.Activity, m_lNotificationsList);
                                    m_lListView.Adapter = m_aNotificationsAdapter;
                                }
                                else
                                {
                                    // The adapter was built over this same list object, so
                                    // appending here and calling NotifyDataSetChanged below is
                                    // enough to show the new rows.
                                    m_lNotificationsList.AddRange(m_clrResponseResult.data.notifications);
                                }
                                // Opens the requested notification once, after the first non-empty
                                // load that follows the request.
                                if(!string.IsNullOrEmpty(m_sNotificationToOpen))
                                {
                                    Android.Content.Intent intent = new Android.Content.Intent(Activity, typeof(WebViewPageNotificationActivity));
                                    intent.PutExtra(ParamsInfo.PK_NOTFIC_ID, m_sNotificationToOpen);
                                    StartActivity(intent);
                                    m_sNotificationToOpen = string.Empty;
                                }
                                // A short page is the last one, so scrolling to the end stops asking
                                // for more until a refresh clears it.
                                if(m_clrResponseResult.data.notifications.Count < m_iPageLimit)
                                    m_bNoMoreElem = true;
                                m_aNotificationsAdapter.NotifyDataSetChanged();
                                m_tvEmptyView.Visibility = ViewStates.Gone;
                            }
                            else
                            {
                                    m_tvEmptyView.Visibility = ViewStates.Visible;
                            }
                            break;
                        case ResponseResult.RESPONDSTATUS.RS_CONNECTION_ERROR:
                            // A connection error leaves the page counter at the page that failed,
                            // so the retry asks for the same page again.
                            PerformConnectionLost();
                            break;
                    }
                    });
                });
        }

        private void PerformConnectionLost()
        {
            // The timeout is 90 days plus 90 hours, 90 minutes and 90 seconds; tapping the notice
            // calls OnOkMessageClick.
            AndHUD.Shared.ShowError(this.Activity, this.Resources.GetString(Resource.String.ErrorMessageConnectionText), MaskType.None, new TimeSpan(90,90,90,90), OnOkMessageClick);
        }

        private void OnOkMessageClick()
        {
            // Tapping the connection error repeats the last request, with the page number it had.
            GetAndFillListFromNetwork();
        }

        private void OnListItemClick(object iSender, AdapterView.ItemClickEventArgs iEvent)
        {
            // The row position indexes the list directly, since the adapter was built over this
            // list in the same order.
            NotificationModel cNotification = m_lNotificationsList[iEvent.Position];
            Android.Content.Intent intent = new Android.Content.Intent(Activity, typeof(WebViewPageNotificationActivity));
            intent.PutExtra(ParamsInfo.PK_NOTFIC_ID, cNotification.id);
            StartActivity(intent);
        }

        protected void OnScrollStateChange(Android.Widget.ScrollState iScrollState)
        {
            // Loads the next page only when scrolling stopped on the last row of a loaded list and
            // more pages are still expected.
            if (iScrollState == Android.Widget.ScrollState.Idle && m_lListView.Adapter != null &&
                m_lListView.LastVisiblePosition == m_lListView.Adapter.Count - 1 &&
                !m_bNoMoreElem) 
            {
                // The page number goes up before the request is queued, so the request carries the
                // new page. Example: with 10 rows shown and the last visible position at 9, page 1
                // is requested.
                m_iCurrentPage++;
                GetAndFillListFromNetwork();
            }

        }     
    }
}
