/*
 * Shows a paged list of categories, either products or applications depending on ListType, with
 * pages of categories loaded from the network into a pull-to-refresh list. OnCreateView inflates
 * the view once, attaches the refresh, click and scroll handlers, and requests the first page.
 * Scrolling to the last row requests the next page, and pulling down resets the paging state and
 * reloads from page zero. Each request runs as a continuation of m_tTask and applies its result on
 * the UI thread: the first successful page after a reset builds a new list and adapter, and later
 * pages are appended to that list. A page shorter than m_iPageLimit marks the end of the data, and
 * tapping a row opens the detail screen for that category.
 */
using Android.App;
using Android.OS;
using Android.Runtime;
using Android.Views;
using System.Collections.Generic;
using PullToRefresharp.Android.Widget;
using System.Threading.Tasks;
using Android.Widget;
using Android.Content;
using Android.Support.V4.App;

namespace BeldaVan
{
    public class ItemsListCategoryFragment : Android.Support.V4.App.Fragment
    {
        /// <summary>
        /// Selects which categories the fragment lists; GetAndFillListFromNetwork sends LC_PRODUCTS
        /// as category type "0" and any other value as "1".
        /// </summary>
        public enum LIST_CATEGORY
        {
            LC_PRODUCTS,
            LC_APPLICATIONS
        }

        /// <summary>
        /// Set by the host through ListType, saved in OnSaveInstanceState and read back in
        /// OnCreateView when the fragment is recreated.
        /// </summary>
        private LIST_CATEGORY m_enListType;
        /// <summary>
        /// Page index sent with each request; it starts at 0, OnScrollStateChange raises it before
        /// loading the next page, and a pull-to-refresh sets it back to 0.
        /// </summary>
        private int m_iCurrentPage;
        /// <summary>
        /// Only compared with the size of each returned page: a page with fewer than 10 categories
        /// sets m_bNoMoreElem.
        /// </summary>
        private int m_iPageLimit = 10;
        /// <summary>
        /// Set once a short page arrives; while it is true, scrolling to the end requests nothing
        /// more. A refresh clears it.
        /// </summary>
        private bool m_bNoMoreElem = false;

        private ItemsListCategoryShowerAdapter m_ilcCategoryAdapter;

        /// <summary>
        /// The adapter holds this same list by reference, so appending to it and calling
        /// NotifyDataSetChanged adds the new rows. OnListItemClick also indexes it by row position.
        /// </summary>
        private List<TorleLia.CategoryModel> m_lCategoryModelList;

        /// <summary>
        /// Tail of the request chain; each new request is chained onto it with ContinueWith, so
        /// requests run one after another.
        /// </summary>
        private Task m_tTask;
        /// <summary>
        /// Cached root view; if OnCreateView runs again on the same instance, it returns this view
        /// without inflating or reloading.
        /// </summary>
        private View m_vView;
        private PullToRefresharp.Android.Widget.ListView m_lListView;
        /// <summary>
        /// True until the first successful page after creation or a refresh. It tells the result
        /// handler to replace the list and adapter instead of appending.
        /// </summary>
        private bool m_bFirstTime = true;

        public LIST_CATEGORY ListType
        {
            get { return m_enListType; }
            set { m_enListType = value; }    
        }

        public override void OnActivityCreated(Bundle savedInstanceState)
        {
            base.OnActivityCreated(savedInstanceState);
        }


        public override void OnCreate(Bundle savedInstanceState)
        {
            base.OnCreate(savedInstanceState);

        }

        public override View OnCreateView(LayoutInflater inflater, ViewGroup container, Bundle savedInstanceState)
        {
            // Seeds m_tTask with a task that completes at once, so the first ContinueWith in
            // GetAndFillListFromNetwork has something to follow.
            m_tTask = Task.Factory.StartNew(() =>
            {
                return;
            });

            // After recreation the list type comes from the bundle written by OnSaveInstanceState;
            // otherwise the value set through ListType is kept.
            if (savedInstanceState != null)
                m_enListType = (LIST_CATEGORY)savedInstanceState.GetInt(TorleLia.ParamsInfo.PK_CATTYPE);

            // Handlers are attached and the first page is requested only when the view is first
            // built, so reusing the cached view neither subscribes twice nor reloads.
            if (m_vView == null)
            {
                m_vView = inflater.Inflate(Resource.Layout.ItemsListCatgeory, container, false);
                m_lListView = m_vView.FindViewById<PullToRefresharp.Android.Widget.ListView>(Resource.Id.ListViewCategory);
                m_lListView.RefreshActivated += RefreshMyContent;
                m_lListView.ItemClick += OnListItemClick;
                m_lListView.ScrollStateChanged += delegate(object sender, AbsListView.ScrollStateChangedEventArgs e)
                {
                    OnScrollStateChange(e.ScrollState);
                };
               
                // m_iCurrentPage is still 0 here, so this requests the first page.
                GetAndFillListFromNetwork();
            }

            return m_vView;
        }


        public override void OnResume()
        {
            base.OnResume();
        }

        private void RefreshMyContent(object sender, System.EventArgs e)
        {
            // Resets paging and marks the next result as a first page, so it replaces the current
            // rows instead of being appended. OnRefreshCompleted is called right after the request
            // is queued, not when the data arrives.
            Activity.RunOnUiThread(() =>
            {
                m_iCurrentPage = 0;
                m_bNoMoreElem = false;
                m_bFirstTime = true;
                GetAndFillListFromNetwork();
                m_lListView.OnRefreshCompleted();
            });
        }


        public override void OnDestroy()
        {
            base.OnDestroy();
            // Dismisses any progress toast so it does not stay on screen after the fragment is
            // gone.
            AndroidHUD.AndHUD.Shared.Dismiss(Activity);
        }


        private void GetAndFillListFromNetwork()
        {
            // The toast stays up until the result handler dismisses it on the UI thread.
            AndroidHUD.AndHUD.Shared.ShowToast(Activity ,Resources.GetString(Resource.String.MessageOperationISInProgress),AndroidHUD.MaskType.Black);

            // Runs after every earlier request, so pages are asked for in order.
            m_tTask = m_tTask.ContinueWith((Task t) =>
                {
                    TorleLia.InformationData cData = new TorleLia.InformationData();
                    if (m_enListType == LIST_CATEGORY.LC_PRODUCTS)
                        cData.AddParam(TorleLia.ParamsInfo.PK_CATTYPE, "0");
                    else
                        cData.AddParam(TorleLia.ParamsInfo.PK_CATTYPE, "1");

                    // The page index is read when the continuation runs, not when the request was
                    // queued.
                    cData.AddParam(TorleLia.ParamsInfo.PK_PAGENUM, m_iCurrentPage.ToString());
                    cData.AddParam(TorleLia.ParamsInfo.PK_PAGELIMIT, TorleLia.ParamsInfo.PV_PAGELIMIT);
                    // A local, so a later request cannot overwrite it before this page is shown.
                    TorleLia.CategoryListResponseResult m_clrResponseResult = (TorleLia.CategoryListResponseResult)TorleLia.FrontController.Instance.Execute(TorleLia.CommandType.COMMANDREQUEST.CR_ASYNC_GETCATEGORY, cData);
                    
                    // UI updates and changes to the backing list happen on the UI thread, where
                    // the adapter also reads the list.
                    Activity.RunOnUiThread(() => 
                    {
                        AndroidHUD.AndHUD.Shared.Dismiss(Activity);
                        // Any status other than the two handled below only dismisses the toast and
                        // leaves the list unchanged.
                        switch (m_clrResponseResult.Status)
                        {
                            case TorleLia.ResponseResult.RESPONDSTATUS.RS_SUCCESS:
                                {
                                    if (m_bFirstTime)
                                    {
                                        m_bFirstTime = false;
                                        m_lCategoryModelList = new List<TorleLia.CategoryModel>();
                                        m_lCategoryModelList.AddRange(m_clrResponseResult.data.categories);
                                        m_ilcCategoryAdapter = new ItemsListCategoryShowerAdapter(Activity, m_lCategoryModelList);
                                        m_lListView.Adapter = m_ilcCategoryAdapter;
                                    }
                                    else
                                    {
                                        m_lCategoryModelList.AddRange(m_clrResponseResult.data.categories);
                                    }

                                    // Example: with m_iPageLimit 10, a page of 7 categories sets
                                    // the end flag. A page of exactly 10 leaves it clear, so one
                                    // more request is made, and that request may return an empty
                                    // page.
                                    if (m_clrResponseResult.data.categories.Count < m_iPageLimit)
                                        m_bNoMoreElem = true;

                                    // Needed after an append. After a first page, it also
                                    // refreshes the adapter that was just set.
                                    m_ilcCategoryAdapter.NotifyDataSetChanged();
                                    break;
                                }
                            case TorleLia.ResponseResult.RESPONDSTATUS.RS_CONNECTION_ERROR:
                                {
                                    PerformConnectionLost();
                                    break;
                                }
                        }   
                    });
                });
        }


        public override void OnSaveInstanceState(Bundle outState)
        {
            // Saved so OnCreateView can restore the list type when the fragment is recreated.
            outState.PutInt(TorleLia.ParamsInfo.PK_CATTYPE, (int)m_enListType);
            base.OnSaveInstanceState(outState);
        }


        private void PerformConnectionLost()
        {
            // When the user acknowledges the error, OnOkMessageClick repeats the request for the
            // current page.
            AndroidHUD.AndHUD.Shared.ShowError(Activity, Resources.GetString(Resource.String.MessageNoConnectionAvailable), AndroidHUD.MaskType.None, new System.TimeSpan(90, 90, 90, 90), OnOkMessageClick);
        }

        private void OnOkMessageClick()
        {
             GetAndFillListFromNetwork();
        }

        private void OnListItemClick(object iSender, AdapterView.ItemClickEventArgs iEvent)
        {
            // The row position indexes the backing list directly, since the adapter shows one row
            // per item of that same list.
            TorleLia.CategoryModel cm = m_lCategoryModelList[iEvent.Position];
            Intent i = new Intent(Activity,typeof(ItemsListDetailsActivity));
            i.PutExtra(TorleLia.ParamsInfo.PK_CAT_ID,cm.id);
            i.PutExtra(TorleLia.ParamsInfo.PK_CAT_TITLE,cm.label);
            i.PutExtra(TorleLia.ParamsInfo.PK_IMG_URL,cm.img);
            // The header title passed to the detail screen depends on the list type.
            if(m_enListType == LIST_CATEGORY.LC_APPLICATIONS)
                i.PutExtra(TorleLia.ParamsInfo.PK_HEADER_TITLE, Resources.GetString(Resource.String.ApplicationHeaderViewTitle));
            else
                i.PutExtra(TorleLia.ParamsInfo.PK_HEADER_TITLE, Resources.GetString(Resource.String.ApplicationProductsViewTitle));

            StartActivity(i);
        }

        protected void OnScrollStateChange(ScrollState iScrollState)
        {
            if (iScrollState == ScrollState.Idle)
            {
                // Loads more only when scrolling stops on the last row of a loaded list; the end flag
                // stops further requests.
                if (m_lListView.Adapter != null && m_lListView.LastVisiblePosition == m_lListView.Adapter.Count - 1 && !m_bNoMoreElem)
                {
                    // Example: after pages 0 and 1 have loaded 20 rows, stopping with row 19
                    // visible raises the page to 2 and requests it.
                    m_iCurrentPage++;
                    GetAndFillListFromNetwork();
                }
            }
        }
    }
}
