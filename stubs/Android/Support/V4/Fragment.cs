// Stand-in for the v4 support library's Fragment, FragmentActivity, FragmentManager and
// FragmentTransaction (Xamarin: Android.Support.V4.App): a transaction puts the fragment's
// OnCreateView into its container, after the old fragment's OnPause/OnDestroy.
using System.Collections.Generic;
using System.Linq;
using Android.App;
using Android.Content;
using Android.Content.Res;
using Android.OS;
using Android.Views;

namespace Android.Support.V4.App
{
    using View = Android.Views.View;

    public class Fragment : Java.Lang.Object
    {
        FragmentActivity m_faActivity;

        public FragmentActivity Activity
        {
            get { return m_faActivity; }
        }

        public Context Context
        {
            get { return m_faActivity; }
        }

        public Resources Resources
        {
            // Before the fragment is added this throws NullReferenceException, where Android
            // throws IllegalStateException because the fragment is not attached.
            get { return m_faActivity.Resources; }
        }

        internal View CreatedView { get; private set; }

        internal int ContainerId { get; private set; }

        internal bool IsResumedInternal { get; private set; }

        public void StartActivity(Intent iIntent)
        {
            m_faActivity.StartActivity(iIntent);
        }

        public virtual void OnCreate(Bundle iSavedInstanceState)
        {
        }

        public virtual View OnCreateView(LayoutInflater iInflater, ViewGroup iContainer, Bundle iSavedInstanceState)
        {
            return null;
        }

        public virtual void OnActivityCreated(Bundle iSavedInstanceState)
        {
        }

        public virtual void OnResume()
        {
        }

        public virtual void OnPause()
        {
        }

        public virtual void OnDestroy()
        {
        }

        public virtual void OnSaveInstanceState(Bundle iOutState)
        {
        }

        internal void PerformAdd(FragmentActivity iActivity, ViewGroup iContainer)
        {
            m_faActivity = iActivity;
            ContainerId = iContainer.Id;
            // OnCreate, OnCreateView and OnActivityCreated run back to back with a null bundle;
            // Android also calls OnAttach, OnViewCreated and OnStart around them, and this stub
            // has none of those.
            OnCreate(null);
            CreatedView = OnCreateView(iActivity.LayoutInflater, iContainer, null);
            if (CreatedView != null)
                iContainer.AddView(CreatedView);
            OnActivityCreated(null);
            if (iActivity.IsResumedInternal)
                PerformResume();
        }

        internal void PerformResume()
        {
            if (IsResumedInternal)
                return;
            IsResumedInternal = true;
            OnResume();
        }

        internal void PerformPause()
        {
            if (!IsResumedInternal)
                return;
            IsResumedInternal = false;
            OnPause();
        }

        internal void PerformRemove()
        {
            PerformPause();
            OnDestroy();
            CreatedView?.Parent?.RemoveView(CreatedView);
        }
    }

    public class FragmentActivity : Activity
    {
        FragmentManager m_fmManager;

        public FragmentManager SupportFragmentManager
        {
            get { return m_fmManager ?? (m_fmManager = new FragmentManager(this)); }
        }

        internal bool IsResumedInternal
        {
            get { return IsResumed; }
        }

        protected override void OnResume()
        {
            base.OnResume();
            SupportFragmentManager.Dispatch(f => f.PerformResume());
        }

        protected override void OnPause()
        {
            base.OnPause();
            SupportFragmentManager.Dispatch(f => f.PerformPause());
        }

        protected override void OnDestroy()
        {
            base.OnDestroy();
            SupportFragmentManager.Dispatch(f =>
            {
                f.PerformPause();
                f.OnDestroy();
            });
        }
    }

    public class FragmentManager : Java.Lang.Object
    {
        readonly FragmentActivity m_faActivity;
        readonly List<Fragment> m_lAdded = new List<Fragment>();

        internal FragmentManager(FragmentActivity iActivity)
        {
            m_faActivity = iActivity;
        }

        public FragmentTransaction BeginTransaction()
        {
            return new FragmentTransaction(this);
        }

        internal void Replace(int iContainerId, Fragment iFragment)
        {
            ViewGroup vgContainer = m_faActivity.FindViewById(iContainerId) as ViewGroup;
            if (vgContainer == null)
                throw new Java.Lang.IllegalArgumentException("No view found for id " + iContainerId + " for fragment " + iFragment.GetType().Name);
            foreach (Fragment fOld in m_lAdded.Where(f => f.ContainerId == iContainerId && f != iFragment).ToList())
                Remove(fOld);
            Add(iFragment, vgContainer);
        }

        internal void Add(Fragment iFragment, ViewGroup iContainer)
        {
            if (m_lAdded.Contains(iFragment))
                return;
            m_lAdded.Add(iFragment);
            iFragment.PerformAdd(m_faActivity, iContainer);
        }

        internal void Remove(Fragment iFragment)
        {
            if (m_lAdded.Remove(iFragment))
                iFragment.PerformRemove();
        }

        internal void Dispatch(System.Action<Fragment> iAction)
        {
            foreach (Fragment fAdded in m_lAdded.ToList())
                iAction(fAdded);
        }
    }

    public class FragmentTransaction : Java.Lang.Object
    {
        readonly FragmentManager m_fmManager;
        readonly List<System.Action> m_lOps = new List<System.Action>();

        internal FragmentTransaction(FragmentManager iManager)
        {
            m_fmManager = iManager;
        }

        public FragmentTransaction Replace(int iContainerViewId, Fragment iFragment)
        {
            m_lOps.Add(() => m_fmManager.Replace(iContainerViewId, iFragment));
            return this;
        }

        /// <summary>
        /// As on Android, the transaction runs on the device thread after the caller's code.
        /// </summary>
        public int Commit()
        {
            List<System.Action> lOps = new List<System.Action>(m_lOps);
            ActivityThread.Process.Post(() => lOps.ForEach(a => a()));
            // Always 0 here; Android returns a negative number unless the transaction was added to
            // the back stack, and it throws if Commit is called twice.
            return 0;
        }
    }

    /// <summary>
    /// Pages are fragments of the given manager, put into the pager.
    /// </summary>
    public abstract class FragmentStatePagerAdapter : V4.View.PagerAdapter
    {
        readonly FragmentManager m_fmManager;

        protected FragmentStatePagerAdapter(FragmentManager iManager)
        {
            m_fmManager = iManager;
        }

        public abstract Fragment GetItem(int iPosition);

        public override Java.Lang.Object InstantiateItem(ViewGroup iContainer, int iPosition)
        {
            Fragment fPage = GetItem(iPosition);
            m_fmManager.Add(fPage, iContainer);
            return fPage;
        }

        public override void DestroyItem(ViewGroup iContainer, int iPosition, Java.Lang.Object iObject)
        {
            // Removes the fragment at once and saves none of its state; Android's
            // FragmentStatePagerAdapter saves the fragment's state when it is destroyed and
            // commits the removal in FinishUpdate.
            m_fmManager.Remove((Fragment)iObject);
        }

        public override bool IsViewFromObject(View iView, Java.Lang.Object iObject)
        {
            return ((Fragment)iObject).CreatedView == iView;
        }
    }
}
