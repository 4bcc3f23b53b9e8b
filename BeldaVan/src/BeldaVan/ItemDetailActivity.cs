/*
 * Shows one article's detail screen: header image, description, slogan and category, plus a row
 * for each gallery, and each row opens ImageGalleryActivity. OnCreate binds the views, keeps the
 * main layout invisible and wires the back, share and technical-details buttons. It then fetches
 * the article for the PK_ARTICLE_ID and PK_ARTICLE_COLOR extras in a continuation chained on
 * m_tTask. The response is stored in m_clrResponseResult and applied on the UI thread, which
 * inflates one row per gallery. Sharing opens ShareArticleWithEmailActivity when an email is
 * stored in preferences and goes through RegistrationActivity otherwise, and an OK result from
 * that activity repeats the check.
 */
using System;

using Android.App;
using Android.Content;
using Android.Content.PM;
using Android.OS;
using Android.Runtime;
using Android.Util;
using Android.Views;
using Android.Widget;
using Android.Graphics;
using Android.Preferences;

using AndroidHUD;
using TorleLia;
using Android.Support.V7.Widget;
using Android.Support.V7.App;
using UniversalImageLoader.Core;
using ImageViews.Photo;

using System.Threading.Tasks;
using Toolbar = Android.Support.V7.Widget.Toolbar;

namespace BeldaVan
{
    [Activity(Label = "ItemDetailActivity", ScreenOrientation = ScreenOrientation.Portrait)]
    public class ItemDetailActivity : AppCompatActivity
    {
        #region widgets init
        private ImageView m_imgIcon;
        private ImageView m_imgShadow;
        private TextView m_btnTechDetails;
        private ImageView m_btnShareEmail;
        private ImageView m_btnBack;
        private TextView m_txtTitle;
        private TextView m_txtDescr;
        private TextView m_txtCategory;
        private TextView m_txtSlogan;
        private LinearLayout m_llMain;
        private Task m_tTask;
        private Toolbar m_tToolBar;
        #endregion

        /// <summary>
        /// Written by the background continuation and read only inside the UI-thread callback that
        /// the continuation posts afterwards.
        /// </summary>
        private ArticleDetailResponseResult m_clrResponseResult; 

        protected override void OnCreate(Bundle savedInstanceState)
        {
            base.OnCreate(savedInstanceState);
            SetContentView (Resource.Layout.ItemDetailActivityLayout);

            m_imgIcon = FindViewById<ImageView>(Resource.Id.aldl_img_icon);
            m_imgShadow = FindViewById<ImageView>(Resource.Id.adal_img_shadow);
            m_btnTechDetails = FindViewById<TextView>(Resource.Id.adal_btn_details);
            m_btnShareEmail = FindViewById<ImageView>(Resource.Id.adal_btn_share_email);
            m_btnBack = FindViewById<ImageView>(Resource.Id.adal_btn_back);
            m_txtTitle = FindViewById<TextView>(Resource.Id.aldl_txtview_approved_by);
            m_txtDescr = FindViewById<TextView>(Resource.Id.adl_txtview_descr);
            m_txtCategory = FindViewById<TextView>(Resource.Id.adal_txtview_category);
            m_txtSlogan = FindViewById<TextView>(Resource.Id.adal_txtview_slogan);
            m_llMain = FindViewById<LinearLayout>(Resource.Id.adl_llayout);
            m_tToolBar = FindViewById<Toolbar>(Resource.Id.adl_toolbar);

            // The body stays hidden until a response arrives. It is made visible for every status,
            // including errors.
            m_llMain.Visibility = ViewStates.Invisible;

            // ReInit runs only on recreation from saved state, after the views have been looked
            // up.
            if(savedInstanceState != null)
            {
                RecostructionUtils.ReInit(this);
            }

            SetSupportActionBar(m_tToolBar);
            // The header text lives in m_txtTitle, a view in the layout, so it stays visible even
            // though the action bar is hidden next. ExecuteOpenSharingActivity later forwards this
            // same text.
            m_txtTitle.Text = Intent.GetStringExtra(ParamsInfo.PK_HEADER_TITLE);
            SupportActionBar.Hide();

            // On tablets the icon and shadow heights are doubled from their layout pixel values,
            // so a height of 150 becomes 300.
            if(ScreenUtils.IsTablet(this.Resources.DisplayMetrics))
            {
                m_imgIcon.LayoutParameters.Height *= 2;
                m_imgShadow.LayoutParameters.Height *= 2;
            }

            // Seeds the chain with an empty task, so GetAndFillFromNetwork can always attach to
            // m_tTask.
            m_tTask = Task.Factory.StartNew(() => { } );

            m_btnBack.Click += delegate(object sender, EventArgs e) {
                Finish();
            };

            m_btnShareEmail.Click += delegate(object sender, EventArgs e) {
                ExecuteOpenSharingActivity();
            };

            m_btnTechDetails.Click += delegate(object sender, EventArgs e) {
                ExecuteOpenTechDetailActivity();
            };

            GetAndFillFromNetwork();
        }

        public override bool OnOptionsItemSelected(IMenuItem iItem)
        {
            // Any menu item, including home, finishes the activity.
            Finish();
            return base.OnOptionsItemSelected(iItem);
        }

        private void GetAndFillFromNetwork()
        {
            AndHUD.Shared.Show(this, Resources.GetString(Resource.String.getDetailsNet), -1, MaskType.Black);

            m_tTask = m_tTask.ContinueWith(t =>
            {
                InformationData clrInfoData = new InformationData();
                clrInfoData.AddParam(ParamsInfo.PK_ARTICLE_ID, Intent.GetStringExtra(ParamsInfo.PK_ARTICLE_ID));
                clrInfoData.AddParam(ParamsInfo.PK_ARTICLE_COLOR, Intent.GetStringExtra(ParamsInfo.PK_ARTICLE_COLOR));
                // The result is kept in the field and read by the UI-thread callback below.
                m_clrResponseResult = FrontController.Instance.Execute(CommandType.COMMANDREQUEST.CR_ASYNC_GETARTICLEDETAIL, clrInfoData) as ArticleDetailResponseResult;

                RunOnUiThread(() => {
                    AndHUD.Shared.Dismiss(this);
                    m_llMain.Visibility = ViewStates.Visible;
                            
                    // Statuses other than the two handled below leave the body visible but
                    // unfilled.
                    switch (m_clrResponseResult.Status)
                    {
                        case ResponseResult.RESPONDSTATUS.RS_SUCCESS:

                            // The article's colors are copied into every gallery item first, so
                            // each row's color1 background below matches the article whatever the
                            // server sent for the gallery.
                            foreach(var clrItem in m_clrResponseResult.data.galleries)
                            {
                                clrItem.color1 = m_clrResponseResult.data.article.color1;
                                clrItem.color2 = m_clrResponseResult.data.article.color2;
                            }
                       
                            m_txtDescr.Text = m_clrResponseResult.data.article.description;
                            m_txtSlogan.Text = m_clrResponseResult.data.article.slogan;
                            m_txtCategory.Text = m_clrResponseResult.data.article.category;
                            ImageLoader.Instance.DisplayImage( m_clrResponseResult.data.article.img, m_imgIcon );

                            // Rows are appended after the existing children of m_llMain, in the
                            // order the response lists them.
                            foreach(var clrItem in m_clrResponseResult.data.galleries)
                            {
                                // Because the row is inflated with a null root, the row layout's
                                // own layout_ attributes are not applied. AddView then supplies
                                // default parameters.
                                View clrView = LayoutInflater.Inflate(Resource.Layout.ItemGalleryDetailLayout, null);
                                m_llMain.AddView(clrView);

                                TextView txtview_label = clrView.FindViewById<TextView>(Resource.Id.igdl_txtview_label);
                                ImageView img_icon_gallery = clrView.FindViewById<ImageView>(Resource.Id.aldl_img_icon);
                                LinearLayout lLayoutBackground = clrView.FindViewById<LinearLayout>(Resource.Id.igdl_llayout_background); 
                                RelativeLayout rBkg_Layout = clrView.FindViewById<RelativeLayout>(Resource.Id.idl_bkg_layout); 

                                // On tablets, each row's label is set to 18dip and its image
                                // height is doubled.
                                if(ScreenUtils.IsTablet(Resources.DisplayMetrics))
                                {
                                    txtview_label.SetTextSize(global::Android.Util.ComplexUnitType.Dip, 18);
                                    img_icon_gallery.LayoutParameters.Height *= 2;
                                }

                                txtview_label.Text = clrItem.label;
                                // Color.ParseColor accepts strings such as "#FF0000" and throws on
                                // one it cannot parse.
                                lLayoutBackground.SetBackgroundColor(global::Android.Graphics.Color.ParseColor(clrItem.color1));
                                ImageLoader.Instance.DisplayImage( clrItem.img, img_icon_gallery );

                                // foreach gives each iteration its own clrItem, so each handler
                                // opens the gallery for its own row. Tapping the second row passes
                                // the second item's id under PK_ARTICLE_ID, which
                                // ImageGalleryActivity reads.
                                rBkg_Layout.Click += delegate(object sender, EventArgs e) {
                                    Intent itnActivity = new Intent(this, typeof(ImageGalleryActivity));
                                    itnActivity.PutExtra(ParamsInfo.PK_ARTICLE_ID, clrItem.id);
                                    this.StartActivity(itnActivity);
                                };
                            }  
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

        private void PerformConnectionLost()
        {
            // The OK callback, OnOkMessageClick, repeats the whole fetch.
            AndHUD.Shared.ShowError( this
                , this.Resources.GetString(Resource.String.nowifimsg)
                , MaskType.None
                , new TimeSpan(90, 90, 90, 90)
                , OnOkMessageClick
                , null);
        }

        private void OnOkMessageClick()
        {
             GetAndFillFromNetwork();
        }

        private void ExecuteOpenSharingActivity()
        {
            bool bHaveEmail = false;
            var clrPrefs = PreferenceManager.GetDefaultSharedPreferences(this);
            // A missing key returns the string.Empty default, so a null or empty value both count
            // as no email.
            String sEmail = clrPrefs.GetString(ParamsInfo.PK_EMAIL, string.Empty);

            if( null == sEmail || sEmail == string.Empty)
            {
                bHaveEmail = false;
            }
            else
            {
                bHaveEmail = true;
            }
            
            if(bHaveEmail)
            {
                // Forwards the same article id and color extras, plus the title currently shown in
                // m_txtTitle.
                Intent itnActivity = new Intent(this, typeof(ShareArticleWithEmailActivity));
                itnActivity.PutExtra(ParamsInfo.PK_ARTICLE_ID, Intent.GetStringExtra(ParamsInfo.PK_ARTICLE_ID));
                itnActivity.PutExtra(ParamsInfo.PK_ARTICLE_COLOR, Intent.GetStringExtra(ParamsInfo.PK_ARTICLE_COLOR));
                itnActivity.PutExtra(ParamsInfo.PK_HEADER_TITLE, m_txtTitle.Text);
                this.StartActivity(itnActivity);
            }
            else
            {
                // The request code comes from int.Parse on ID_ACTIVITY_SHAREBYEMAIL, so that
                // string must be numeric or the call throws. The same value also travels as the
                // PK_FOR_RES extra.
                Intent itnActivity = new Intent(this, typeof(RegistrationActivity));
                itnActivity.PutExtra(ParamsInfo.PK_FOR_RES, ParamsInfo.ID_ACTIVITY_SHAREBYEMAIL);
                this.StartActivityForResult(itnActivity, int.Parse(ParamsInfo.ID_ACTIVITY_SHAREBYEMAIL));
            }
        }

        protected override void OnActivityResult(int requestCode, Result resultCode, Intent data)
        {
             base.OnActivityResult(requestCode, resultCode, data);

            // Any Ok result repeats the email check, whatever the requestCode. If an email is now
            // stored, this second pass opens the share screen. Other results do nothing.
            switch(resultCode)
            {
                case Result.Ok:
                    ExecuteOpenSharingActivity();
                break;
            }
        }

        private void ExecuteOpenTechDetailActivity()
        {
            //we're starting webview intent
            Intent itnActivity = new Intent(this, typeof(WebViewPageActivity));
            // The title forwarded is the original PK_HEADER_TITLE extra, not the current text of
            // m_txtTitle.
            itnActivity.PutExtra(ParamsInfo.PK_ARTICLE_ID, Intent.GetStringExtra(ParamsInfo.PK_ARTICLE_ID));
            itnActivity.PutExtra(ParamsInfo.PK_HEADER_TITLE, Intent.GetStringExtra(ParamsInfo.PK_HEADER_TITLE));
            this.StartActivity(itnActivity);
        }
    }
} 
