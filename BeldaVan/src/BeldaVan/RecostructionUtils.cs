/*
 * Configures the shared UniversalImageLoader instance for the app: a stub drawable shows while an
 * image loads, three loader threads, no second size of one image kept in memory, and a disk cache.
 * ReInit is the public entry and only runs InitImageLoader.
 */
using Android.App;

using UniversalImageLoader.Core;
using Android.Graphics;
using Android.Content;

namespace BeldaVan
{
    public static class RecostructionUtils
    {
        public static void ReInit(Activity iActivity)
        {
            InitImageLoader(iActivity);
        }

        #region UI Component creation

        static void InitImageLoader(Activity iActivity)
        {
            // Rgb565 stores 2 bytes per pixel with no alpha, half of Argb8888, so a 100x100 image
            // takes 20,000 bytes.
            DisplayImageOptions m_dioOptions = new DisplayImageOptions.Builder()
                                                    .ShowImageOnLoading(Resource.Drawable.ic_stub)
                                                    .BitmapConfig(Bitmap.Config.Rgb565)
                                                    .Build();

            // The disk cache is 50 * 1024 * 1024 = 52,428,800 bytes. The options built above
            // become the default for every display call that passes none.
            ImageLoaderConfiguration m_ilcConfig = new ImageLoaderConfiguration
                                                    .Builder(iActivity.ApplicationContext)
                                                    .ThreadPoolSize(3)
                                                    .DenyCacheImageMultipleSizesInMemory()
                                                    .DiskCacheSize(50 * 1024 * 1024)
                                                    .ThreadPoolSize(3)
                                                    .DefaultDisplayImageOptions(m_dioOptions)
                                                    .Build();

            ImageLoader.Instance.Init(m_ilcConfig);
        }
        #endregion
    }
}
