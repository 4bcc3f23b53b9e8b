/*
 * Binds a list of ItemModel entries to gallery rows in a list adapter that reuses recycled row
 * views. GetView inflates ItemGalleryDetailLayout only when no view is handed back. It caches the
 * label, image and background views in an ItemGalleryHolder kept in the view's Tag. Each call then
 * fills the label, the color1 background and the image for the requested position.
 */
using System;
using System.Collections.Generic;

using Android.Widget;
using Android.App;
using Android.Views;
using TorleLia;
using UniversalImageLoader.Core;

namespace BeldaVan
{
    /// <summary>
    /// Derives from Java.Lang.Object so it can be stored in View.Tag, which holds Java objects.
    /// </summary>
    public class ItemGalleryHolder : Java.Lang.Object
    {
        #region widgets in view 
        public TextView ItemName;
        public ImageView ImageIcon;
        public LinearLayout LLayoutBackground;
        #endregion
    }

    public class ItemListGalleriesAdapter : BaseAdapter<ItemModel> 
    {
        private List<ItemModel> m_lListItems;
        private Activity m_aContext;

        public ItemListGalleriesAdapter(Activity iContext, List<ItemModel> iListItems)
            : base()
        {
            this.m_lListItems = iListItems;
            this.m_aContext = iContext;
        }

        public override long GetItemId(int iPosition)
        {
            // The id is just the position, so ids change when the list changes.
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
        /// A recycled view brings its holder in Tag, which skips the FindViewById lookups. Every
        /// field is rewritten on each call, so values from the row that used the view before do not
        /// carry over.
        /// </summary>
        public override View GetView(int iPosition, View iConvertView, ViewGroup iParent)
        {
            ItemModel clrItem = m_lListItems[iPosition];    
            var clrHolder = default(ItemGalleryHolder);

            if (iConvertView == null)
            {
               iConvertView = m_aContext.LayoutInflater.Inflate(Resource.Layout.ItemGalleryDetailLayout, null);
                            
                clrHolder = new ItemGalleryHolder();
                clrHolder.ItemName = iConvertView.FindViewById<TextView>(Resource.Id.igdl_txtview_label);
                clrHolder.ImageIcon = iConvertView.FindViewById<ImageView>(Resource.Id.aldl_img_icon);
                clrHolder.LLayoutBackground = iConvertView.FindViewById<LinearLayout>(Resource.Id.igdl_llayout_background);

                iConvertView.Tag = clrHolder;
            }
            else
            {
               clrHolder = iConvertView.Tag as ItemGalleryHolder;
            }

            clrHolder.ItemName.Text = clrItem.label;
            // color1 must be a string Color.ParseColor accepts, or this call throws.
            clrHolder.LLayoutBackground.SetBackgroundColor(global::Android.Graphics.Color.ParseColor(clrItem.color1));
            ImageLoader.Instance.DisplayImage( clrItem.img, clrHolder.ImageIcon );

            return iConvertView;
        }
    }
} 
