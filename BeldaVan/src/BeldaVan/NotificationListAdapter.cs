/*
 * Feeds a list of NotificationModel items to an Android list view, one row per item. GetView
 * reuses a recycled row when the list view offers one. The row's four TextViews are kept in an
 * ItemNotificationHolder stored in the view's Tag, so they are looked up once per inflated row.
 * Each call then fills them from the item at that position.
 */
using System;
using System.Collections.Generic;

using Android.App;
using Android.Content;
using Android.OS;
using Android.Runtime;
using Android.Views;
using Android.Widget;

using TorleLia;

namespace BeldaVan
{
    public class ItemNotificationHolder : Java.Lang.Object
    {
        public TextView Day;
        public TextView Hour;
        public TextView MonthYear;
        public TextView Description;
    }

    /// <summary>
    /// Notification List Adapter.
    /// </summary>
    public class NotificationListAdapter : BaseAdapter<NotificationModel>
    {
        /// <summary>
        /// The adapter keeps the caller's list itself, so Count and the rows read its current
        /// contents.
        /// </summary>
        List<NotificationModel> m_lListItems;
        Activity m_aContext;

        public NotificationListAdapter(Activity iContext, List<NotificationModel> iListItems) : base()
        {
            m_lListItems = iListItems;
            m_aContext = iContext;
        }

        public override long GetItemId(int iPosition)
        {
            // The id is the position itself: row 3 has id 3.
            return iPosition;
        }

        public override NotificationModel this[int iPosition]
        {
            get { return m_lListItems[iPosition]; }
        }

        public override int Count
        {
            get { return m_lListItems.Count; }
        }

        public override View GetView(int iPosition, View iConvertView, ViewGroup iParent)
        {
            NotificationModel m_item = m_lListItems[iPosition];

            ItemNotificationHolder m_holder = null;

            if (iConvertView == null)
            {
                // A new row is built only when nothing is offered for reuse. Its holder goes into
                // Tag so the else branch can recover the views without searching again.
                iConvertView = m_aContext.LayoutInflater.Inflate(Resource.Layout.item_row_notification_activity, null);

                m_holder = new ItemNotificationHolder();
                m_holder.Day = iConvertView.FindViewById<TextView>(Resource.Id.tv_day);
                m_holder.MonthYear = iConvertView.FindViewById<TextView>(Resource.Id.tv_monthyear);
                m_holder.Hour = iConvertView.FindViewById<TextView>(Resource.Id.tv_time);
                m_holder.Description = iConvertView.FindViewById<TextView>(Resource.Id.tv_title);

                iConvertView.Tag = m_holder;
            }
            else
            {
                m_holder = (ItemNotificationHolder)iConvertView.Tag;
            }
            m_holder.Day.Text = m_item.day;
            // Month and year share one view separated by a space: month "M" and year "Y" show as
            // "M Y".
            m_holder.MonthYear.Text = m_item.month + " " + m_item.year;
            m_holder.Hour.Text = m_item.time;
            m_holder.Description.Text = m_item.title;

            return iConvertView;
        }
    }
}
