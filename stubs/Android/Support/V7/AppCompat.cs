// Stand-in for the v7 AppCompat library's AppCompatActivity, ActionBar, AlertDialog and Toolbar
// (Xamarin: Android.Support.V7.App, Android.Support.V7.Widget).
using System;
using Android.Content;
using Android.Views;

namespace Android.Support.V7.App
{
    public class AppCompatActivity : V4.App.FragmentActivity
    {
        readonly ActionBar m_abActionBar = new ActionBar();

        public ActionBar SupportActionBar
        {
            get { return m_abActionBar; }
        }

        /// <summary>
        /// The console shows SupportActionBar's title and home button in the toolbar's place.
        /// </summary>
        public void SetSupportActionBar(V7.Widget.Toolbar iToolbar)
        {
        }
    }

    /// <summary>
    /// The bar on top: its title and whether it shows the home (up or drawer) button.
    /// </summary>
    public class ActionBar : Java.Lang.Object
    {
        internal bool HomeAsUp { get; private set; }

        internal bool Hidden { get; private set; }

        internal string WindowTitle { get; private set; }

        public void SetHomeAsUpIndicator(int iResId)
        {
        }

        public void SetDisplayHomeAsUpEnabled(bool iShowHomeAsUp)
        {
            HomeAsUp = iShowHomeAsUp;
        }

        public void SetDisplayUseLogoEnabled(bool iUseLogo)
        {
        }

        public void SetLogo(int iResId)
        {
        }

        public void SetWindowTitle(string iTitle)
        {
            WindowTitle = iTitle;
        }

        public void Hide()
        {
            Hidden = true;
        }
    }

    /// <summary>
    /// A dialog with a title, single-choice items and a positive button.
    /// </summary>
    public class AlertDialog : Java.Lang.Object
    {
        internal Context Context { get; private set; }
        internal string Title { get; private set; }
        internal string[] Items { get; private set; }
        internal int CheckedItem { get; private set; } = -1;
        internal string PositiveText { get; private set; }
        EventHandler<DialogClickEventArgs> m_ehItemClick;
        EventHandler<DialogClickEventArgs> m_ehPositive;

        /// <summary>
        /// `choose N`: the item is checked and its handler runs; the dialog stays.
        /// </summary>
        internal void Choose(int iWhich)
        {
            CheckedItem = iWhich;
            m_ehItemClick?.Invoke(this, new DialogClickEventArgs(iWhich));
        }

        /// <summary>
        /// `ok`: the dialog closes and the positive button's handler runs.
        /// </summary>
        internal void Ok()
        {
            Android.App.ActivityThread.Process.Dialog = null;
            m_ehPositive?.Invoke(this, new DialogClickEventArgs(-1));
        }

        public class Builder : Java.Lang.Object
        {
            readonly AlertDialog m_adDialog = new AlertDialog();

            public Builder(Context iContext)
            {
                m_adDialog.Context = iContext;
            }

            public Builder SetTitle(string iTitle)
            {
                m_adDialog.Title = iTitle;
                return this;
            }

            public Builder SetSingleChoiceItems(string[] iItems, int iCheckedItem, EventHandler<DialogClickEventArgs> iHandler)
            {
                m_adDialog.Items = iItems;
                m_adDialog.CheckedItem = iCheckedItem;
                m_adDialog.m_ehItemClick = iHandler;
                return this;
            }

            public Builder SetPositiveButton(string iText, EventHandler<DialogClickEventArgs> iHandler)
            {
                m_adDialog.PositiveText = iText;
                m_adDialog.m_ehPositive = iHandler;
                return this;
            }

            public AlertDialog Show()
            {
                AlertDialog adShown = (AlertDialog)m_adDialog.MemberwiseClone();
                Android.App.ActivityThread.Process.Dialog = adShown;
                return adShown;
            }
        }
    }
}

namespace Android.Support.V7.Widget
{
    public class Toolbar : ViewGroup
    {
        public Toolbar(Context iContext) : base(iContext)
        {
        }
    }
}
