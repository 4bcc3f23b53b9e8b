// Stand-in for the AndroidHUD library (AndHUD.Shared, MaskType): one HUD on screen showing a
// message, progress, toast, success or error; a tap on it (`hud`) dismisses it and runs its
// callback. Time-outs are not kept: a HUD stays until replaced, dismissed or tapped.
using System;
using Android.Content;

namespace AndroidHUD
{
    public enum MaskType
    {
        None = 1,
        Black = 3
    }

    public class AndHUD
    {
        Action m_aClick;

        public static AndHUD Shared { get; } = new AndHUD();

        /// <summary>
        /// "progress", "toast", "success" or "error"; null when no HUD shows.
        /// </summary>
        internal string Kind { get; private set; }

        internal string Message { get; private set; }

        internal int Progress { get; private set; }

        internal Context Context { get; private set; }

        public void Show(Context iContext, string iStatus = null, int iProgress = -1, MaskType iMaskType = MaskType.Black,
                         TimeSpan? iTimeout = null, Action iClickCallback = null, bool iCentered = true, Action iCancelCallback = null)
        {
            Set("progress", iContext, iStatus, iProgress, iClickCallback);
        }

        public void ShowToast(Context iContext, string iText, MaskType iMaskType = MaskType.Black, TimeSpan? iTimeout = null,
                              bool iCentered = true, Action iClickCallback = null, Action iCancelCallback = null)
        {
            Set("toast", iContext, iText, -1, iClickCallback);
        }

        public void ShowSuccess(Context iContext, string iStatus = null, MaskType iMaskType = MaskType.Black, TimeSpan? iTimeout = null,
                                Action iClickCallback = null, Action iCancelCallback = null)
        {
            Set("success", iContext, iStatus, -1, iClickCallback);
        }

        public void ShowError(Context iContext, string iStatus = null, MaskType iMaskType = MaskType.Black, TimeSpan? iTimeout = null,
                              Action iClickCallback = null, Action iCancelCallback = null)
        {
            Set("error", iContext, iStatus, -1, iClickCallback);
        }

        public void Dismiss(Context iContext = null)
        {
            Set(null, null, null, -1, null);
        }

        /// <summary>
        /// The HUD's window goes with its activity.
        /// </summary>
        internal void DismissFor(Context iContext)
        {
            if (Context == iContext)
                Dismiss();
        }

        /// <summary>
        /// A tap on the HUD: it goes, then its callback runs. False when no HUD shows.
        /// </summary>
        internal bool Tap()
        {
            if (Kind == null)
                return false;
            Action aClick = m_aClick;
            Dismiss();
            aClick?.Invoke();
            return true;
        }

        void Set(string iKind, Context iContext, string iMessage, int iProgress, Action iClick)
        {
            Kind = iKind;
            Context = iContext;
            Message = iMessage;
            Progress = iProgress;
            m_aClick = iClick;
        }
    }
}
