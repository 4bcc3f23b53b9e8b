/*
 * Binds category models to list rows. Each row shows a category label and an image loaded from its
 * URL through UniversalImageLoader, and recycled rows reuse the child views cached in an
 * ItemCategoryHolder stored in the row's Tag.
 */
using Android.App;
using Android.Content;
using Android.Views;
using Android.Widget;
using System.Collections.Generic;
using System;

namespace BeldaVan
{
    /// <summary>
    /// Caches a row's child views. It derives from Java.Lang.Object so that it can be stored in a
    /// View's Tag.
    /// </summary>
    public class ItemCategoryHolder
        : Java.Lang.Object
    {
        public TextView CategoryName;
        public ImageView ImageIcon;
        public ImageView ImageButton;
    }

    public class ItemsListCategoryShowerAdapter : BaseAdapter<TorleLia.CategoryModel>
    {
        private List<TorleLia.CategoryModel> m_lListItems;
        private Activity m_aContext;


        /// <summary>
        /// Keeps the caller's list by reference, so changes the caller makes show up after
        /// NotifyDataSetChanged.
        /// </summary>
        public ItemsListCategoryShowerAdapter(Activity iContext, List<TorleLia.CategoryModel> iListItems)
        {
            m_lListItems = iListItems;
            m_aContext = iContext;
        }

        public override long GetItemId(int iPosition)
        {
            // The row position also serves as its id.
            return iPosition;
        }

        public override TorleLia.CategoryModel this[int iPosition]
        {
            get { return m_lListItems[iPosition]; }
        }

        public override int Count
        {
            get { return m_lListItems.Count; }
        }

        public override View GetView(int iPosition, View iConvertView, ViewGroup iParent)
        {
            TorleLia.CategoryModel item = m_lListItems[iPosition];
            ItemCategoryHolder holder;
            // A null convert view means there is no row to recycle, so one is inflated and its
            // views are cached. Otherwise the holder is taken back from the Tag.
            if (iConvertView == null)
            {
                iConvertView = m_aContext.LayoutInflater.Inflate(Resource.Layout.ItemCategoryInfoView, null);
                holder = new ItemCategoryHolder();
                holder.CategoryName = iConvertView.FindViewById<TextView>(Resource.Id.TextViewCategoryName);
                holder.ImageIcon = iConvertView.FindViewById<ImageView>(Resource.Id.ImageCategory);
                iConvertView.Tag = holder;
            }
            else
                holder = (ItemCategoryHolder)iConvertView.Tag;

            holder.CategoryName.Text = item.label;
            
            UniversalImageLoader.Core.ImageLoader.Instance.DisplayImage(item.img, holder.ImageIcon);
            return iConvertView;
        }

    }
}
