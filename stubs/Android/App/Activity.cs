// Stand-in for android.app.Activity (Xamarin: Android.App.Activity): a screen of the app, with the
// lifecycle the device drives, its content view built from layout XML, and its place in the stack.
using System;
using Android.Content;
using Android.OS;
using Android.Runtime;
using Android.Views;
using Android.Widget;

namespace Android.App
{
    public class Activity : Context
    {
        AppProcess m_apProcess;
        FrameLayout m_flContent;
        LayoutInflater m_liInflater;

        public Intent Intent { get; set; }

        public string Title { get; set; }

        internal bool IsFinishing { get; private set; }

        public LayoutInflater LayoutInflater
        {
            get { return m_liInflater ?? (m_liInflater = new LayoutInflater(this)); }
        }

        internal bool NoHistory { get; private set; }

        internal bool IsResumed { get; private set; }

        internal Activity Caller { get; private set; }

        internal int RequestCode { get; private set; }

        internal Result ResultCode { get; private set; } = Result.Canceled;

        internal Intent ResultData { get; private set; }

        /// <summary>
        /// The window's content: what SetContentView put there.
        /// </summary>
        internal ViewGroup ContentView
        {
            get { return m_flContent; }
        }

        internal void Attach(AppProcess iProcess, Intent iIntent, ActivityAttribute iAttribute, Activity iCaller, int iRequestCode)
        {
            m_apProcess = iProcess;
            Intent = iIntent;
            NoHistory = iAttribute.NoHistory;
            // With no Label, the title falls back to the C# type name here, whereas Android would
            // use the application's label.
            Title = iAttribute.Label ?? GetType().Name;
            Caller = iCaller;
            RequestCode = iRequestCode;
            m_flContent = new FrameLayout(this);
        }

        public void SetContentView(int iLayoutResId)
        {
            m_flContent.RemoveAllViews();
            LayoutInflater.Inflate(iLayoutResId, m_flContent, true);
        }

        public void SetContentView(View iView)
        {
            m_flContent.RemoveAllViews();
            m_flContent.AddView(iView);
        }

        public View FindViewById(int iId)
        {
            return m_flContent.Find(iId);
        }

        public T FindViewById<T>(int iId) where T : View
        {
            return (T)FindViewById(iId);
        }

        public void RunOnUiThread(Action iAction)
        {
            m_apProcess.RunOnUiThread(iAction);
        }

        public override void StartActivity(Intent iIntent)
        {
            m_apProcess.StartActivity(this, iIntent, -1);
        }

        public void StartActivityForResult(Intent iIntent, int iRequestCode)
        {
            m_apProcess.StartActivity(this, iIntent, iRequestCode);
        }

        public void SetResult(Result iResultCode, Intent iData)
        {
            ResultCode = iResultCode;
            ResultData = iData;
        }

        public virtual void Finish()
        {
            if (IsFinishing)
                return;
            IsFinishing = true;
            m_apProcess.Finish(this);
        }

        protected virtual void OnCreate(Bundle iSavedInstanceState)
        {
        }

        protected virtual void OnResume()
        {
        }

        protected virtual void OnPause()
        {
        }

        protected virtual void OnDestroy()
        {
        }

        protected virtual void OnNewIntent(Intent iIntent)
        {
        }

        protected virtual void OnActivityResult(int iRequestCode, [GeneratedEnum] Result iResultCode, Intent iData)
        {
        }

        protected virtual void OnSaveInstanceState(Bundle iOutState)
        {
        }

        public virtual void OnBackPressed()
        {
            Finish();
        }

        public virtual bool OnOptionsItemSelected(IMenuItem iItem)
        {
            return false;
        }

        internal void PerformCreate()
        {
            // OnCreate always gets null here. On Android, a recreated activity receives the Bundle
            // that OnSaveInstanceState filled.
            OnCreate(null);
        }

        internal void PerformResume()
        {
            if (IsResumed)
                return;
            IsResumed = true;
            OnResume();
        }

        internal void PerformPause()
        {
            if (!IsResumed)
                return;
            IsResumed = false;
            OnPause();
        }

        internal void PerformDestroy()
        {
            OnDestroy();
        }

        internal void PerformActivityResult(int iRequestCode, Result iResultCode, Intent iData)
        {
            OnActivityResult(iRequestCode, iResultCode, iData);
        }
    }

    /// <summary>
    /// Stand-in for android.app.Application: the process's own context.
    /// </summary>
    public class Application : Context
    {
    }

    public enum Result
    {
        Canceled = 0,
        Ok = -1
    }
}
