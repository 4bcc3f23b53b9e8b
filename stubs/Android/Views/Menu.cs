// Stand-in for android.view.Menu and MenuItem (Xamarin: Android.Views.IMenu, IMenuItem).
using System.Collections.Generic;

namespace Android.Views
{
    public interface IMenu
    {
        IMenuItem GetItem(int iIndex);
    }

    public interface IMenuItem
    {
        int ItemId { get; }

        IMenuItem SetChecked(bool iChecked);

        IMenuItem SetTitle(string iTitle);
    }

    sealed class Menu : Java.Lang.Object, IMenu
    {
        public List<MenuItem> Items { get; } = new List<MenuItem>();

        public IMenuItem GetItem(int iIndex)
        {
            return Items[iIndex];
        }
    }

    sealed class MenuItem : Java.Lang.Object, IMenuItem
    {
        readonly Menu m_mOwner;

        public MenuItem(Menu iOwner, int iItemId, string iTitle)
        {
            m_mOwner = iOwner;
            ItemId = iItemId;
            Title = iTitle;
        }

        public int ItemId { get; }

        public string Title { get; private set; }

        public bool Checked { get; private set; }

        /// <summary>
        /// A drawer shows one checked item: checking one unchecks the others.
        /// </summary>
        public IMenuItem SetChecked(bool iChecked)
        {
            // Every item of the owner is unchecked, whatever its group; Android does this only
            // inside a group whose checkable behavior is single.
            if (iChecked && m_mOwner != null)
                foreach (MenuItem miOther in m_mOwner.Items)
                    miOther.Checked = false;
            Checked = iChecked;
            return this;
        }

        public IMenuItem SetTitle(string iTitle)
        {
            Title = iTitle;
            return this;
        }
    }
}
