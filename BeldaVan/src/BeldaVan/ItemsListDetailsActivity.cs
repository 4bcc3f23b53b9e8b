/*
 * Shows a category's items as a paged list that loads more rows as the user reaches the end.
 * OnCreate fills the header from intent extras, wires row clicks and scroll-state changes, and
 * requests page 0 for the PK_CAT_ID extra. Requests run as continuations chained on m_tTask, so
 * pages arrive in order. The first successful page creates m_lItemsModelList and the adapter, and
 * later pages append to that same list. When scrolling stops with the last row visible, the next
 * page is requested, until a page shorter than m_iPageLimit marks the end. Tapping a row opens
 * ItemDetailActivity for that item.
 */
using System;
using System.Collections.Generic;
using System.Collections.Concurrent;

using Android.App;
using Android.Content;
using Android.Content.PM;
using Android.OS;
using Android.Runtime;
using Android.Util;
using Android.Support.V4.App;
using Android.Support.V7.App;

using Android.Views;
using Android.Widget;
using Android.Preferences;

using AndroidHUD;
using TorleLia;
using UniversalImageLoader.Core;
using ImageViews.Photo;
using System.Threading.Tasks;
using Android.Graphics;
using Android.Support.V7.Widget;
using Toolbar = Android.Support.V7.Widget.Toolbar;

namespace BeldaVan
{
    [Activity(Label = "ItemsListDetailsActivity", ScreenOrientation = ScreenOrientation.Portrait)]
    public class ItemsListDetailsActivity : AppCompatActivity
    {
        private ListView m_lListView;
        private Task m_tTask;
        private ItemsListDetailsShowerAdapter m_ildItemsAdapter;
        private List<ItemModel> m_lItemsModelList;
        private ImageView m_imgIcon;
        private TextView m_txtTitle;
        private Toolbar m_tToolBar;
        /// <summary>
        /// The end-of-list threshold: a page with fewer items than this means no further pages
        /// exist.
        /// </summary>
        private int m_iPageLimit = 10;
        /// <summary>
        /// Stays true until the first successful page builds the list and the adapter.
        /// </summary>
        private bool m_bFirstTime = true;
        /// <summary>
        /// Zero-based page index sent with each request. OnScrollStateChange increments it before
        /// asking for the next page.
        /// </summary>
        private int m_iCurrentPage = 0;
        /// <summary>
        /// Never cleared once set, so no further pages are requested after the end is reached.
        /// </summary>
        private bool m_bNoMoreElem = false;

        protected override void OnCreate(Bundle savedInstanceState)
        {
            base.OnCreate(savedInstanceState);
            SetContentView (Resource.Layout.ItemsListDetailsActivityLayout);
            
            m_tToolBar = FindViewById<Toolbar>(Resource.Id.adl_toolbar);
            m_lListView = FindViewById<ListView>(Resource.Id.aldl_lview_body);
            m_imgIcon = FindViewById<ImageView>(Resource.Id.aldl_img_icon);
            m_txtTitle = FindViewById<TextView>(Resource.Id.aldl_txtview_approved_by);

            if(savedInstanceState != null)
            {
                RecostructionUtils.ReInit(this);
            }

            SetSupportActionBar(m_tToolBar);
            Title = this.Intent.GetStringExtra(ParamsInfo.PK_HEADER_TITLE);
            // Home-as-up is shown, and OnOptionsItemSelected finishes the activity on any item.
            SupportActionBar.SetHomeAsUpIndicator(Resource.Drawable.arrow_icon);
            SupportActionBar.SetDisplayHomeAsUpEnabled(true);
            SupportActionBar.SetWindowTitle(this.Intent.GetStringExtra(ParamsInfo.PK_HEADER_TITLE));
            
            m_tTask = Task.Factory.StartNew(() => {}
            );

            // The header text comes from PK_CAT_TITLE, which is a different extra from the action
            // bar's PK_HEADER_TITLE.
            m_txtTitle.Text = this.Intent.GetStringExtra(ParamsInfo.PK_CAT_TITLE);

            ImageLoader.Instance.DisplayImage( this.Intent.GetStringExtra(ParamsInfo.PK_IMG_URL), m_imgIcon );

            m_lListView.ItemClick += OnListItemClick;
            m_lListView.ScrollStateChanged += (sender, e) => {
                OnScrollStateChange(e.ScrollState);
            };

            GetAndFillListFromNetwork();
        }

        public override bool OnOptionsItemSelected(IMenuItem iItem)
        {            
            Finish();
            return base.OnOptionsItemSelected(iItem);
        }

        private void GetAndFillListFromNetwork()
        {
            AndHUD.Shared.Show(this, Resources.GetString(Resource.String.getDetailsNet), -1, MaskType.Black);

            m_tTask = m_tTask.ContinueWith(t =>
            {
                InformationData clrInfoData = new InformationData();
                clrInfoData.AddParam(ParamsInfo.PK_PAGENUM, m_iCurrentPage.ToString());
                // The page size sent must stay in step with m_iPageLimit, or the end-of-list check
                // misreads a full page.
                clrInfoData.AddParam(ParamsInfo.PK_PAGELIMIT, ParamsInfo.PV_PAGELIMIT);
                // The category id taken from PK_CAT_ID is sent under the PK_ARTICLE_ID key.
                clrInfoData.AddParam(ParamsInfo.PK_ARTICLE_ID, this.Intent.GetStringExtra(ParamsInfo.PK_CAT_ID));
                // A local, so a later request cannot overwrite it before this page is shown.
                ItemListResponseResult m_clrResponseResult = FrontController.Instance.Execute(CommandType.COMMANDREQUEST.CR_ASYNC_GETITEMLIST, clrInfoData) as ItemListResponseResult;

                // The status is checked on the background thread, and only the success branch
                // posts work to the UI thread.
                switch (m_clrResponseResult.Status)
                {
                    case ResponseResult.RESPONDSTATUS.RS_SUCCESS:
                        RunOnUiThread(() => {
                            AndHUD.Shared.Dismiss(this);

                            // The adapter holds a reference to m_lItemsModelList itself. Later
                            // AddRange calls followed by NotifyDataSetChanged therefore show new
                            // rows without creating a new adapter.
                            if(m_bFirstTime)
                            {
                                m_bFirstTime = false;
                                m_lItemsModelList = new List<ItemModel>();
                                m_lItemsModelList.AddRange(m_clrResponseResult.data.items);
                                m_ildItemsAdapter = new ItemsListDetailsShowerAdapter(this, m_lItemsModelList);
                                m_lListView.Adapter = m_ildItemsAdapter;
                            }
                            else
                            {
                                m_lItemsModelList.AddRange(m_clrResponseResult.data.items);
                            }

                            // With a limit of 10, pages of 10, 10 and 4 items load three pages and
                            // then stop. With exactly 20 items, page 2 returns 0 items and sets
                            // the flag.
                            if(m_clrResponseResult.data.items.Count < m_iPageLimit)
                            {
                                m_bNoMoreElem = true;
                            }

                            m_ildItemsAdapter.NotifyDataSetChanged();
                        });
                    break;

                    case ResponseResult.RESPONDSTATUS.RS_CONNECTION_ERROR:
                        // The page counter has already been incremented, so a retry through
                        // OnOkMessageClick requests that same page again.
                        PerformConnectionLost();
                    break;
                }
            });
        }

        protected override void OnDestroy()
        {
            base.OnDestroy();
            AndHUD.Shared.Dismiss(this);
        }

        private void PerformConnectionLost()
        {
            AndHUD.Shared.ShowError( this
                , this.Resources.GetString(Resource.String.nowifimsg)
                , MaskType.None
                , new TimeSpan(90, 90, 90, 90)
                , OnOkMessageClick
                , null);
        }

        private void OnOkMessageClick()
        {
             GetAndFillListFromNetwork();
        }

        private void OnListItemClick(object iSender, AdapterView.ItemClickEventArgs iEvent)
        {
            // The position indexes the activity's list directly, which is valid because the
            // adapter is bound to that same list.
            ItemModel clrItem = m_lItemsModelList[iEvent.Position];

            //we're going to detail activity 
            Intent itnActivity = new Intent(this, typeof(ItemDetailActivity));
            itnActivity.PutExtra(ParamsInfo.PK_ARTICLE_ID, clrItem.id);
            // color1 is passed as the article color, and ItemDetailActivity sends it with its own
            // request.
            itnActivity.PutExtra(ParamsInfo.PK_ARTICLE_COLOR, clrItem.color1);
            itnActivity.PutExtra(ParamsInfo.PK_HEADER_TITLE, clrItem.label);
            this.StartActivity(itnActivity);
        }

        protected void OnScrollStateChange(ScrollState iScrollState)
        {   
            // Fires only when scrolling comes to rest with the final row visible. With 10 rows,
            // LastVisiblePosition 9 equals Count - 1, so page 1 is requested. The adapter null
            // check covers the time before the first page arrives.
            if(iScrollState == ScrollState.Idle && m_lListView.Adapter != null
                && m_lListView.LastVisiblePosition == m_lListView.Adapter.Count - 1
                && !m_bNoMoreElem)
            {
                ++m_iCurrentPage;
                GetAndFillListFromNetwork();
            }
        }
    }

    /// <summary>
    /// Derives from Java.Lang.Object so it can be stored in View.Tag.
    /// </summary>
    public class ItemDetailHolder : Java.Lang.Object
    {
        #region widgets in view 
        public TextView ItemName;
        public ImageView ImageIcon;
        public RelativeLayout RelativeLayoutBackground;
        #endregion
    }

    public class ItemsListDetailsShowerAdapter : BaseAdapter<ItemModel> 
    {
        private List<ItemModel> m_lListItems;
        private Activity m_aContext;

        public ItemsListDetailsShowerAdapter(Activity iContext, List<ItemModel> iListItems)
            : base()
        {
            this.m_lListItems = iListItems;
            this.m_aContext = iContext;
        }

        public override long GetItemId(int iPosition)
        {
            return iPosition;
        }

        public override ItemModel this[int iPosition]
        {
            get { return m_lListItems[iPosition]; }
        }

        public override int Count
        {
            get
            {
                return m_lListItems.Count;
            }
        }

        /// <summary>
        /// Uses the same recycling as ItemListGalleriesAdapter, but draws the label in color2 over
        /// a color1 background.
        /// </summary>
        public override View GetView(int iPosition, View iConvertView, ViewGroup iParent)
        {
            ItemModel clrItem = m_lListItems[iPosition];    
            var clrHolder = default(ItemDetailHolder);

            if (iConvertView == null)
            {
               iConvertView = m_aContext.LayoutInflater.Inflate(Resource.Layout.ItemDetailLayout, null);
                            
                clrHolder = new ItemDetailHolder();
                clrHolder.ItemName = iConvertView.FindViewById<TextView>(Resource.Id.idl_txtview_label);
                clrHolder.ImageIcon = iConvertView.FindViewById<ImageView>(Resource.Id.aldl_img_icon);
                clrHolder.RelativeLayoutBackground = iConvertView.FindViewById<RelativeLayout>(Resource.Id.idl_bck_layout);

                iConvertView.Tag = clrHolder;
            }
            else
            {
               clrHolder = iConvertView.Tag as ItemDetailHolder;
            }

            clrHolder.ItemName.Text = clrItem.label;
            // Both color strings must be ones Color.ParseColor accepts, or these calls throw.
            clrHolder.ItemName.SetTextColor(global::Android.Graphics.Color.ParseColor(clrItem.color2)); 
            clrHolder.RelativeLayoutBackground.SetBackgroundColor(global::Android.Graphics.Color.ParseColor(clrItem.color1));
            ImageLoader.Instance.DisplayImage( clrItem.img, clrHolder.ImageIcon );

            return iConvertView;
        }
    }
} 
