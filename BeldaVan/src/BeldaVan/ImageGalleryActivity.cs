/*
 * Shows one article's pictures in a full-screen pager with one picture per page. OnCreate makes a
 * HackyViewPager the whole content view and restores its lock flag when the activity is recreated.
 * It then fetches the picture URLs for the PK_ARTICLE_ID extra in a continuation chained on
 * m_tTask, so fetches run one after another. Results are applied on the UI thread. Success
 * installs a GalleryPagerAdapter over the returned URLs, and a connection error shows a message
 * whose OK action repeats the fetch. The nested adapter builds a PhotoView for each page and fills
 * it when its bitmap finishes loading.
 */
using System;
using System.Collections.Generic;

using Android.App;
using Android.Content;
using Android.Content.PM;
using Android.OS;
using Android.Runtime;

using Android.Support.V4.App;
using Android.Support.V4.View;
using Android.Support.V7.App;

using Android.Views;
using Android.Widget;
using Uri = Android.Net.Uri;
using ImageViews.Photo;
using UniversalImageLoader.Core.Listener;

using AndroidHUD;
using TorleLia;
using System.Threading.Tasks;

namespace BeldaVan
{
    [Activity (Label = "Gallery", Icon = "@drawable/icon", ScreenOrientation = ScreenOrientation.Portrait, Theme = "@style/Theme.AppCompat")]
  
    public class ImageGalleryActivity : AppCompatActivity
    {
        /// <summary>
        /// Key for the lock flag, written in OnSaveInstanceState and read back in OnCreate.
        /// </summary>
        private static String IsLockedArgument = "isLocked";
        private HackyViewPager viewPager;
        private IMenuItem menuLockItem;
        /// <summary>
        /// Tail of the fetch chain. Each new request is attached with ContinueWith, so it starts
        /// only after the previous one has finished.
        /// </summary>
        private Task m_tTask;
        
        protected override void OnCreate(Bundle savedInstanceState)
        { 
            base.OnCreate(savedInstanceState);

            // ReInit runs only when the activity is recreated from saved state, and it runs before
            // any view is built.
            if (savedInstanceState != null)
            {
                RecostructionUtils.ReInit(this);
            } 

             viewPager = new HackyViewPager(this);
             SetContentView(viewPager);
             SupportActionBar.Hide();

            if (savedInstanceState != null) 
            {
                // When the key is absent, which happens if the pager did not exist at save time,
                // the flag falls back to unlocked.
                viewPager.IsLocked = savedInstanceState.GetBoolean(IsLockedArgument, false);
            }

            // Seeds the chain with an empty task, so GetAndFillUrlsFromNetwork can always call
            // ContinueWith on m_tTask without a null check.
            m_tTask = Task.Factory.StartNew(() => { } );


            GetAndFillUrlsFromNetwork();
        }


        private void GetAndFillUrlsFromNetwork()
        {
            // The progress HUD stays up until the UI-thread callback below dismisses it, whatever
            // status comes back.
            AndHUD.Shared.Show(this, Resources.GetString(Resource.String.getDetailsNet), -1, MaskType.Black);

            m_tTask = m_tTask.ContinueWith(t =>
            {
                InformationData clrInfoData = new InformationData();
                clrInfoData.AddParam(ParamsInfo.PK_ARTICLE_ID, Intent.GetStringExtra(ParamsInfo.PK_ARTICLE_ID));
                // The request call is made inside the continuation, so its wait does not block the
                // UI thread.
                GalleryImageListResponseResult m_clrResponseResult = FrontController.Instance.Execute(CommandType.COMMANDREQUEST.CR_ASYNC_GETIMAGESGALLERY, clrInfoData) as GalleryImageListResponseResult;

                // View changes are posted to the UI thread because the continuation is not bound
                // to it. Statuses other than the two handled below only dismiss the HUD.
                RunOnUiThread(() => {
                    AndHUD.Shared.Dismiss(this);

                    switch (m_clrResponseResult.Status)
                    {
                        case ResponseResult.RESPONDSTATUS.RS_SUCCESS:
                            // After a retry, the new adapter replaces any adapter already set on
                            // the pager.
                            viewPager.Adapter = new GalleryPagerAdapter(m_clrResponseResult.data.pictures);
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
            GC.Collect();
            // Dismissing here also clears the HUD when the activity closes while a fetch is still
            // pending.
            AndHUD.Shared.Dismiss(this);
        }

        private void PerformConnectionLost()
        {
            // OnOkMessageClick is the error's callback and restarts the fetch, so the user can
            // retry repeatedly, and each retry is chained after the previous task.
            AndHUD.Shared.ShowError( this
                , this.Resources.GetString(Resource.String.nowifimsg)
                , MaskType.None
                , new TimeSpan(90, 90, 90, 90)
                , OnOkMessageClick
                , null);
        }

        private void OnOkMessageClick()
        {
             GetAndFillUrlsFromNetwork();
        }

        protected override void OnSaveInstanceState(Bundle outState)
        {
            // The flag is saved only when the pager exists. Otherwise the key is absent and
            // OnCreate uses false.
            if(IsViewPagerActive())
            {
                outState.PutBoolean(IsLockedArgument, viewPager.IsLocked);
            }

            base.OnSaveInstanceState(outState);
        }

        private void ToggleViewPagerScrolling()
        {
            // The lock is flipped only when the pager has been built.
            if (IsViewPagerActive()) 
            {
                viewPager.ToggleLock();
            }
        }

        /// <summary>
        /// Reads the pager's lock state, or false when there is no pager, and sets the menu title
        /// from it. Nothing is set while menuLockItem is null.
        /// </summary>
        private void ToggleLockBtnTitle()
        {
            var isLocked = false;

            if (IsViewPagerActive()) 
            {
                isLocked = viewPager.IsLocked;
            }

            var title = isLocked ? GetString(Resource.String.activesacroll) : GetString(Resource.String.activesacroll);

            if (menuLockItem != null)
            {
                menuLockItem.SetTitle(title);
            }
        }

        private bool IsViewPagerActive()
        {
            return viewPager != null;
        }
    

        /// <summary>
        /// Holds the URL list it is given, so the page count always equals the number of URLs.
        /// </summary>
        class GalleryPagerAdapter : PagerAdapter
        {
            private List<String> m_sUrlList;

            public GalleryPagerAdapter(List<String> iUrlList)
            {
                m_sUrlList = iUrlList;
            }

            public override int Count
            {
                get
                {
                    return m_sUrlList.Count;
                }
            }

            public override Java.Lang.Object InstantiateItem(ViewGroup container, int position)
            {
                // Each page shows the launcher drawable until the loader's completion callback
                // swaps in the downloaded bitmap.
                var photoView = new PhotoView(container.Context);
                photoView.SetImageResource(Resource.Drawable.ic_launcher);
                // Only the completion callback is supplied; the other listener callbacks are null.
                UniversalImageLoader.Core.ImageLoader.Instance.LoadImage( m_sUrlList[position],
                                                                           new ImageLoadingListener(( string imageUri, View view, Android.Graphics.Bitmap loadedImage ) => 
                                                                                                                                                                                {
                                                                                                                                                                                    photoView.SetImageBitmap(loadedImage);
                                                                                                                                                                                    GC.Collect();
                                                                                                                                                                                },
                                                                           null,
                                                                           null,
                                                                           null
                                                                           ));
                // The PhotoView is both added to the container and returned as the page key. That
                // is why IsViewFromObject compares by reference and DestroyItem can cast the key
                // back to a View.
                container.AddView(photoView, ViewGroup.LayoutParams.MatchParent, ViewGroup.LayoutParams.MatchParent);
                return photoView;
            }

            public override void DestroyItem(ViewGroup container, int position, Java.Lang.Object objectValue)
            {
                container.RemoveView((View) objectValue);
            }

            public override bool IsViewFromObject(View view, Java.Lang.Object objectValue)
            {
                return view == objectValue;
            }
        }
    }
}
