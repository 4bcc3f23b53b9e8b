// Stand-in for a person's hands on the device: the typed commands of the console, run in the app's
// process on its device thread.
using System;
using System.Collections.Generic;
using System.Linq;
using Android.Content;
using Android.Support.Design.Widget;
using Android.Support.V4.View;
using Android.Support.V7.App;
using Android.Views;
using Android.Widget;

namespace Android.App
{
    sealed partial class AppProcess
    {
        const string Commands = "tap ID, type ID TEXT, check ID, row ID N, scroll ID, refresh ID, tab N, page N, menu ID, home, back, hud, choose N, ok, push JSON, start";

        /// <summary>
        /// Runs a command, waits until the app is idle, and says what came of it ("" when fine).
        /// </summary>
        public string Execute(string iCommand)
        {
            if (!m_bAlive)
                return "the app is not running";
            if (m_sCrash != null)
            {
                // The "app has stopped" dialog closes, and the process with it.
                m_bAlive = false;
                m_dsScheduler.Stop();
                return "the app was closed";
            }
            string sMessage = string.Empty;
            Post(() => sMessage = Command(iCommand.Trim()));
            WaitIdle();
            return sMessage;
        }

        public string Screen()
        {
            if (m_sCrash != null)
                return "[" + PackageName + " has stopped]\n" + m_sCrash + "\n(type any command to close the app)";
            if (!m_bAlive)
                return "[the app's process has ended]";
            string sScreen = string.Empty;
            Post(() => sScreen = new ScreenText(this).Render());
            WaitIdle();
            return m_sCrash != null ? Screen() : sScreen;
        }

        string Command(string iLine)
        {
            string[] arWords = iLine.Split(' ', 3, StringSplitOptions.RemoveEmptyEntries);
            string sVerb = arWords.Length > 0 ? arWords[0] : string.Empty;
            string sArg = arWords.Length > 1 ? arWords[1] : null;
            string sRest = arWords.Length > 2 ? arWords[2] : string.Empty;

            switch (sVerb)
            {
                case "start":
                    if (Top != null)
                        return "the app is already on screen";
                    Launch(null, LauncherIntent(), -1);
                    return string.Empty;
                case "push":
                    {
                        string sJson = iLine.Substring(4).Trim();
                        Intent itnPush = new Intent("com.google.android.c2dm.intent.RECEIVE");
                        itnPush.PutExtra("message", sJson);
                        return SendBroadcast(itnPush) == 0 ? "no receiver for the push" : string.Empty;
                    }
                case "hud":
                    return AndroidHUD.AndHUD.Shared.Tap() ? string.Empty : "no HUD on screen";
                case "choose":
                    {
                        if (Dialog == null)
                            return "no dialog on screen";
                        if (!int.TryParse(sArg, out int iItem) || Dialog.Items == null || iItem < 0 || iItem >= Dialog.Items.Length)
                            return "no item " + sArg + " in the dialog";
                        Dialog.Choose(iItem);
                        return string.Empty;
                    }
                case "ok":
                    if (Dialog == null)
                        return "no dialog on screen";
                    Dialog.Ok();
                    return string.Empty;
                case "back":
                    if (Dialog != null)
                    {
                        // The dialog is only dropped, so none of its code runs; Android's back key
                        // cancels a cancelable dialog, which calls its cancel and dismiss
                        // listeners, and leaves a non-cancelable one open.
                        Dialog = null;
                        return string.Empty;
                    }
                    if (Top == null)
                        return "no activity on screen";
                    Top.OnBackPressed();
                    return string.Empty;
            }

            if (Top == null)
                return sVerb.Length == 0 ? string.Empty : "no activity on screen: type start";
            if (Dialog != null && sVerb.Length > 0)
                return "a dialog is open: choose N, ok or back";

            switch (sVerb)
            {
                case "home":
                    {
                        ActionBar abBar = (Top as AppCompatActivity)?.SupportActionBar;
                        if (abBar == null || abBar.Hidden || !abBar.HomeAsUp)
                            return "no home button on screen";
                        Top.OnOptionsItemSelected(new Views.MenuItem(null, Android.Resource.Id.Home, "home"));
                        return string.Empty;
                    }
                case "tap":
                    {
                        View vTarget = FindOnScreen<View>(sArg, out string sError);
                        if (vTarget == null)
                            return sError;
                        if (vTarget is CompoundButton cbTick)
                            cbTick.Checked = !cbTick.Checked;
                        else if (!vTarget.Clickable)
                            return sArg + " does not respond to a tap";
                        vTarget.PerformClick();
                        return string.Empty;
                    }
                case "type":
                    {
                        EditText etField = FindOnScreen<EditText>(sArg, out string sError);
                        if (etField == null)
                            return sError;
                        etField.Text = sRest;
                        return string.Empty;
                    }
                case "check":
                    {
                        CompoundButton cbTick = FindOnScreen<CompoundButton>(sArg, out string sError);
                        if (cbTick == null)
                            return sError;
                        cbTick.Checked = !cbTick.Checked;
                        return string.Empty;
                    }
                case "row":
                    {
                        ListView lvList = FindOnScreen<ListView>(sArg, out string sError);
                        if (lvList == null)
                            return sError;
                        if (!int.TryParse(sRest, out int iRow) || iRow < 0 || iRow >= lvList.Rows.Count)
                            return "no row " + sRest + " in " + sArg;
                        lvList.PerformItemClick(iRow);
                        return string.Empty;
                    }
                case "scroll":
                    {
                        ListView lvList = FindOnScreen<ListView>(sArg, out string sError);
                        if (lvList == null)
                            return sError;
                        lvList.ScrollToEnd();
                        return string.Empty;
                    }
                case "refresh":
                    {
                        PullToRefresharp.Android.Widget.ListView lvList = FindOnScreen<PullToRefresharp.Android.Widget.ListView>(sArg, out string sError);
                        if (lvList == null)
                            return sError;
                        lvList.Pull();
                        return string.Empty;
                    }
                case "tab":
                    {
                        TabLayout tlTabs = OnScreen().OfType<TabLayout>().FirstOrDefault(t => t.Pager?.Adapter != null);
                        if (tlTabs == null)
                            return "no tabs on screen";
                        if (!int.TryParse(sArg, out int iTab) || iTab < 0 || iTab >= tlTabs.Pager.Adapter.Count)
                            return "no tab " + sArg;
                        tlTabs.Pager.CurrentItem = iTab;
                        return string.Empty;
                    }
                case "page":
                    {
                        ViewPager vpPager = OnScreen().OfType<ViewPager>().FirstOrDefault(p => p.Adapter != null);
                        if (vpPager == null)
                            return "no pager on screen";
                        if (!int.TryParse(sArg, out int iPage) || iPage < 0 || iPage >= vpPager.Adapter.Count)
                            return "no page " + sArg;
                        // A swipe: the pager's touch handling decides whether it pages.
                        MotionEvent meSwipe = new MotionEvent(iPage);
                        vpPager.OnInterceptTouchEvent(meSwipe);
                        vpPager.OnTouchEvent(meSwipe);
                        return vpPager.CurrentItem == iPage ? string.Empty : "the pager does not move";
                    }
                case "menu":
                    {
                        NavigationView nvDrawer = OnScreen().OfType<NavigationView>().FirstOrDefault();
                        if (nvDrawer == null)
                            return "no drawer on screen";
                        Views.MenuItem miItem = nvDrawer.Items.Items.FirstOrDefault(m => Table.IdName(m.ItemId) == sArg);
                        if (miItem == null)
                            return "no item " + sArg + " in the drawer";
                        nvDrawer.Select(miItem);
                        return string.Empty;
                    }
                default:
                    return "unknown command: " + iLine + " (commands: " + Commands + ")";
            }
        }

        /// <summary>
        /// The visible views of the screen, as the console lists them (list rows aside).
        /// </summary>
        internal IEnumerable<View> OnScreen()
        {
            return Top == null ? Enumerable.Empty<View>() : Visible(Top.ContentView);
        }

        static IEnumerable<View> Visible(View iView)
        {
            if (iView == null || iView.Visibility != ViewStates.Visible)
                yield break;
            yield return iView;
            IEnumerable<View> enChildren;
            if (iView is ViewPager vpPager)
                enChildren = new[] { vpPager.CurrentPageView };
            else if (iView is ViewGroup vgGroup && !(iView is ListView))
                enChildren = vgGroup.Children;
            else
                enChildren = Enumerable.Empty<View>();
            foreach (View vChild in enChildren.ToList())
                foreach (View vVisible in Visible(vChild))
                    yield return vVisible;
        }

        /// <summary>
        /// A view by its name on screen: "ID", or "ID#K" for the K-th of views sharing the id.
        /// </summary>
        T FindOnScreen<T>(string iToken, out string oError) where T : View
        {
            oError = null;
            if (string.IsNullOrEmpty(iToken))
            {
                oError = "which view? give its id";
                return null;
            }
            string[] arParts = iToken.Split('#');
            int iIndex = arParts.Length > 1 && int.TryParse(arParts[1], out int iParsed) ? iParsed : 0;
            View vFound = OnScreen().Where(v => v.Id != 0 && Table.IdName(v.Id) == arParts[0]).Skip(iIndex).FirstOrDefault();
            if (vFound == null)
                oError = "no view " + iToken + " on screen";
            else if (!(vFound is T))
                oError = iToken + " is a " + vFound.GetType().Name + ", not a " + typeof(T).Name;
            return vFound as T;
        }
    }
}
