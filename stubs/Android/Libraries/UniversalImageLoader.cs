// Stand-in for the Universal Image Loader library (UniversalImageLoader.Core): DisplayImage and
// LoadImage really fetch the URL's bytes over HTTP (WebRequest, so the device's connectivity
// applies), keep them in a memory cache by URL and hand a Bitmap to the view, on the device thread.
using System;
using System.Collections.Generic;
using System.IO;
using System.Net;
using System.Runtime.CompilerServices;
using Android.App;
using Android.Content;
using Android.Graphics;
using Android.Views;
using Android.Widget;
using UniversalImageLoader.Core.Listener;

namespace UniversalImageLoader.Core
{
    public class DisplayImageOptions : Java.Lang.Object
    {
        internal int LoadingImage { get; private set; }

        public class Builder : Java.Lang.Object
        {
            readonly DisplayImageOptions m_dioOptions = new DisplayImageOptions();

            public Builder ShowImageOnLoading(int iImageRes)
            {
                m_dioOptions.LoadingImage = iImageRes;
                return this;
            }

            /// <summary>
            /// The config given is ignored here, unlike the library, where it sets the config
            /// bitmaps are decoded with.
            /// </summary>
            public Builder BitmapConfig(Bitmap.Config iConfig)
            {
                return this;
            }

            public DisplayImageOptions Build()
            {
                return m_dioOptions;
            }
        }
    }

    public class ImageLoaderConfiguration : Java.Lang.Object
    {
        internal DisplayImageOptions Defaults { get; private set; }

        public class Builder : Java.Lang.Object
        {
            readonly ImageLoaderConfiguration m_ilcConfig = new ImageLoaderConfiguration();

            public Builder(Context iContext)
            {
            }

            /// <summary>
            /// Thread pool size, the one-size-per-image memory rule and disk cache size are all
            /// ignored here, though the library applies each; this stub keeps no disk cache at all.
            /// </summary>
            public Builder ThreadPoolSize(int iSize)
            {
                return this;
            }

            public Builder DenyCacheImageMultipleSizesInMemory()
            {
                return this;
            }

            public Builder DiskCacheSize(int iBytes)
            {
                return this;
            }

            public Builder DefaultDisplayImageOptions(DisplayImageOptions iOptions)
            {
                m_ilcConfig.Defaults = iOptions;
                return this;
            }

            public ImageLoaderConfiguration Build()
            {
                return m_ilcConfig;
            }
        }
    }

    public class ImageLoader : Java.Lang.Object
    {
        /// <summary>
        /// Bitmaps stay here for the life of the process with no size limit, unlike the library's
        /// default memory cache, which evicts the least recently used ones.
        /// </summary>
        readonly Dictionary<string, Bitmap> m_dCache = new Dictionary<string, Bitmap>();
        // What each view was last asked to show: a recycled row shows only its latest image.
        readonly ConditionalWeakTable<ImageView, string> m_cwtTargets = new ConditionalWeakTable<ImageView, string>();
        ImageLoaderConfiguration m_ilcConfig;

        public static ImageLoader Instance { get; } = new ImageLoader();

        /// <summary>
        /// The first configuration stays, as the library does.
        /// </summary>
        public void Init(ImageLoaderConfiguration iConfig)
        {
            if (m_ilcConfig == null)
                m_ilcConfig = iConfig;
        }

        public void DisplayImage(string iUri, ImageView iImageView)
        {
            CheckInit();
            m_cwtTargets.AddOrUpdate(iImageView, iUri ?? string.Empty);
            if (string.IsNullOrEmpty(iUri))
            {
                iImageView.SetImageBitmap(null);
                return;
            }
            if (m_dCache.TryGetValue(iUri, out Bitmap bmCached))
            {
                iImageView.SetImageBitmap(bmCached);
                return;
            }
            if (m_ilcConfig.Defaults != null && m_ilcConfig.Defaults.LoadingImage != 0)
                iImageView.SetImageResource(m_ilcConfig.Defaults.LoadingImage);

            ActivityThread.Process.Post(() =>
            {
                if (!IsTarget(iImageView, iUri))
                    return;
                Bitmap bmLoaded = Fetch(iUri);
                if (bmLoaded != null && IsTarget(iImageView, iUri))
                    iImageView.SetImageBitmap(bmLoaded);
            });
        }

        public void LoadImage(string iUri, ImageLoadingListener iListener)
        {
            CheckInit();
            ActivityThread.Process.Post(() =>
            {
                Bitmap bmLoaded = Fetch(iUri);
                if (bmLoaded != null)
                    iListener.LoadingComplete?.Invoke(iUri, null, bmLoaded);
                else
                    iListener.LoadingFailed?.Invoke(iUri, null);
            });
        }

        void CheckInit()
        {
            if (m_ilcConfig == null)
                throw new Java.Lang.Exception("ImageLoader must be init with configuration before using");
        }

        bool IsTarget(ImageView iView, string iUri)
        {
            return m_cwtTargets.TryGetValue(iView, out string sUri) && sUri == iUri;
        }

        Bitmap Fetch(string iUri)
        {
            if (m_dCache.TryGetValue(iUri, out Bitmap bmCached))
                return bmCached;
            try
            {
                WebRequest wrRequest = WebRequest.Create(iUri);
                wrRequest.Timeout = 15000;
                using (WebResponse wrResponse = wrRequest.GetResponse())
                using (Stream sBody = wrResponse.GetResponseStream())
                using (MemoryStream msBytes = new MemoryStream())
                {
                    sBody.CopyTo(msBytes);
                    Bitmap bmLoaded = new Bitmap(msBytes.ToArray());
                    m_dCache[iUri] = bmLoaded;
                    return bmLoaded;
                }
            }
            catch (Exception e) when (e is WebException || e is NotSupportedException || e is UriFormatException || e is IOException)
            {
                Console.Error.WriteLine("E/ImageLoader: " + iUri + ": " + e.Message);
                return null;
            }
        }
    }
}

namespace UniversalImageLoader.Core.Listener
{
    /// <summary>
    /// A listener made of callbacks: complete (uri, view, bitmap), started, failed, cancelled.
    /// </summary>
    public class ImageLoadingListener : Java.Lang.Object
    {
        /// <summary>
        /// Only the complete and failed callbacks are kept: started and cancelled are dropped and
        /// never run, whereas the library calls the started callback before each load.
        /// </summary>
        public ImageLoadingListener(Action<string, View, Bitmap> iLoadingComplete, Action<string, View> iLoadingStarted,
                                    Action<string, View> iLoadingFailed, Action<string, View> iLoadingCancelled)
        {
            LoadingComplete = iLoadingComplete;
            LoadingFailed = iLoadingFailed;
        }

        internal Action<string, View, Bitmap> LoadingComplete { get; }

        internal Action<string, View> LoadingFailed { get; }
    }
}
