// Stand-in for the device's display: the current screen as plain text (activity and title, the
// HUD, the dialog, then each visible view with its id name, kind and text, one per line).
using System.Collections.Generic;
using System.Linq;
using System.Net;
using System.Text;
using System.Text.RegularExpressions;
using Android.Support.Design.Widget;
using Android.Support.V4.View;
using Android.Support.V4.Widget;
using Android.Support.V7.App;
using Android.Views;
using Android.Webkit;
using Android.Widget;

namespace Android.App
{
    sealed class ScreenText
    {
        readonly AppProcess m_apProcess;
        readonly StringBuilder m_sbOut = new StringBuilder();
        readonly Dictionary<int, int> m_dIdCounts = new Dictionary<int, int>();
        readonly Dictionary<int, int> m_dIdSeen = new Dictionary<int, int>();

        public ScreenText(AppProcess iProcess)
        {
            m_apProcess = iProcess;
        }

        public string Render()
        {
            Activity aTop = m_apProcess.Top;
            if (aTop == null)
                return "[no activity: the app's process is alive; type start to open it]";

            ActionBar abBar = (aTop as AppCompatActivity)?.SupportActionBar;
            string sTitle = abBar?.WindowTitle ?? aTop.Title;
            bool bHome = abBar != null && !abBar.Hidden && abBar.HomeAsUp;
            m_sbOut.Append("== " + aTop.GetType().Name + (string.IsNullOrEmpty(sTitle) ? string.Empty : " \"" + sTitle + "\"") + " ==");
            if (bHome)
                m_sbOut.Append("  [home]");
            m_sbOut.AppendLine();

            AndroidHUD.AndHUD ahHud = AndroidHUD.AndHUD.Shared;
            if (ahHud.Kind != null)
                m_sbOut.AppendLine("HUD " + ahHud.Kind + ": \"" + ahHud.Message + "\"" + (ahHud.Progress >= 0 ? " " + ahHud.Progress + "%" : string.Empty) + "  (tap: hud)");

            Support.V7.App.AlertDialog adDialog = m_apProcess.Dialog;
            if (adDialog != null)
            {
                m_sbOut.AppendLine("DIALOG \"" + adDialog.Title + "\"  (choose N, ok, back)");
                for (int i = 0; adDialog.Items != null && i < adDialog.Items.Length; ++i)
                    m_sbOut.AppendLine("  " + i + (i == adDialog.CheckedItem ? " (*) " : " ( ) ") + adDialog.Items[i]);
                if (adDialog.PositiveText != null)
                    m_sbOut.AppendLine("  [" + adDialog.PositiveText + "]");
            }

            m_sbOut.AppendLine("--");
            foreach (View vView in m_apProcess.OnScreen().Where(v => v.Id != 0))
                m_dIdCounts[vView.Id] = m_dIdCounts.TryGetValue(vView.Id, out int iCount) ? iCount + 1 : 1;
            Write(aTop.ContentView, 0);
            return m_sbOut.ToString().TrimEnd();
        }

        string Token(View iView)
        {
            if (iView.Id == 0)
                return "-";
            string sName = m_apProcess.Table.IdName(iView.Id) ?? "#" + iView.Id;
            if (!m_dIdCounts.TryGetValue(iView.Id, out int iCount) || iCount < 2)
                return sName;
            int iSeen = m_dIdSeen.TryGetValue(iView.Id, out int iPrev) ? iPrev + 1 : 0;
            m_dIdSeen[iView.Id] = iSeen;
            return sName + "#" + iSeen;
        }

        void Line(int iIndent, string iText)
        {
            m_sbOut.Append(' ', iIndent * 2).AppendLine(iText);
        }

        string Extras(View iView)
        {
            string sExtras = string.Empty;
            if (iView.Background != null)
                sExtras += " bg=" + iView.Background;
            if (iView is TextView tvText && tvText.TextColor != null)
                sExtras += " color=" + tvText.TextColor;
            if (iView.Clickable && !(iView is CompoundButton))
                sExtras += " (tap)";
            return sExtras;
        }

        void Write(View iView, int iIndent)
        {
            if (iView == null || iView.Visibility != ViewStates.Visible)
                return;
            string sKind = iView.GetType().Name;

            switch (iView)
            {
                case Support.V7.Widget.Toolbar _:
                    return;
                case CompoundButton cbTick:
                    Line(iIndent, Token(iView) + " " + sKind + (cbTick.Checked ? " [x] " : " [ ] ") + Quote(cbTick.Text) + Extras(iView));
                    return;
                case EditText etField:
                    Line(iIndent, Token(iView) + " " + sKind + " " + Quote(etField.Text) + (string.IsNullOrEmpty(etField.Hint) ? string.Empty : " (hint: " + etField.Hint + ")") + Extras(iView));
                    return;
                case TextView tvText:
                    if (iView.Id != 0 || tvText.Text.Length > 0)
                        Line(iIndent, Token(iView) + " " + sKind + " " + Quote(tvText.Text) + Extras(iView));
                    return;
                case ImageView ivImage:
                    if (iView.Id != 0 || ivImage.Bitmap != null || iView.Clickable)
                        Line(iIndent, Token(iView) + " " + sKind + " [" + (ivImage.Image ?? "no image") + "]" + Extras(iView));
                    return;
                case WebView wvPage:
                    Line(iIndent, Token(iView) + " " + sKind + ":");
                    foreach (string sText in HtmlText(wvPage.Html))
                        Line(iIndent + 1, sText);
                    return;
                case ListView lvList:
                    WriteList(lvList, iIndent);
                    return;
                case TabLayout tlTabs:
                    {
                        PagerAdapter paAdapter = tlTabs.Pager?.Adapter;
                        string sTabs = paAdapter == null ? "no tabs" : string.Join("  ", Enumerable.Range(0, paAdapter.Count)
                            .Select(i => i + ". " + (i == tlTabs.Pager.CurrentItem ? "[" + paAdapter.GetPageTitleFormatted(i) + "]" : paAdapter.GetPageTitleFormatted(i)?.ToString())));
                        Line(iIndent, Token(iView) + " tabs: " + sTabs + "  (tab N)");
                        return;
                    }
                case ViewPager vpPager:
                    Line(iIndent, Token(iView) + " " + sKind + (vpPager.Adapter == null ? ": no pages" : ": page " + vpPager.CurrentItem + " of 0.." + (vpPager.Adapter.Count - 1) + "  (page N)"));
                    Write(vpPager.CurrentPageView, iIndent + 1);
                    return;
                case NavigationView nvDrawer:
                    {
                        bool bOpen = (nvDrawer.Parent as DrawerLayout)?.IsOpen ?? true;
                        Line(iIndent, Token(iView) + " drawer (" + (bOpen ? "open" : "closed") + "): (menu ID)");
                        foreach (Views.MenuItem miItem in nvDrawer.Items.Items)
                            Line(iIndent + 1, (m_apProcess.Table.IdName(miItem.ItemId) ?? "-") + " " + Quote(miItem.Title) + (miItem.Checked ? " *" : string.Empty));
                        return;
                    }
                case ViewGroup vgGroup:
                    {
                        int iChildIndent = iIndent;
                        if (iView.Id != 0 || iView.Clickable || iView.Background != null)
                        {
                            Line(iIndent, Token(iView) + " " + sKind + Extras(iView));
                            iChildIndent = iIndent + 1;
                        }
                        foreach (View vChild in vgGroup.Children.ToList())
                            Write(vChild, iChildIndent);
                        return;
                    }
                default:
                    if (iView.Id != 0)
                        Line(iIndent, Token(iView) + " " + sKind + Extras(iView));
                    return;
            }
        }

        void WriteList(ListView iList, int iIndent)
        {
            string sHead = Token(iList) + " " + iList.GetType().Name + ": ";
            bool bRefreshing = iList is PullToRefresharp.Android.Widget.ListView ptrList && ptrList.Refreshing;
            if (iList.Rows.Count == 0)
            {
                Line(iIndent, sHead + "no rows" + (bRefreshing ? " (refreshing)" : string.Empty));
                return;
            }
            Line(iIndent, sHead + iList.Rows.Count + " rows, 0.." + iList.LastVisiblePosition + " visible" + (bRefreshing ? " (refreshing)" : string.Empty) + "  (row ID N, scroll ID)");
            for (int i = 0; i < iList.Rows.Count; ++i)
            {
                IEnumerable<string> enTexts = RowTexts(iList.Rows[i]).Where(s => s.Length > 0);
                Line(iIndent + 1, i + ". " + string.Join(" | ", enTexts));
            }
        }

        static IEnumerable<string> RowTexts(View iView)
        {
            if (iView == null || iView.Visibility != ViewStates.Visible)
                yield break;
            if (iView.Background != null)
                yield return "bg=" + iView.Background;
            if (iView is TextView tvText)
                yield return tvText.Text;
            else if (iView is ImageView ivImage && ivImage.Bitmap != null)
                yield return "[image]";
            if (iView is ViewGroup vgGroup)
                foreach (View vChild in vgGroup.Children)
                    foreach (string sText in RowTexts(vChild))
                        yield return sText;
        }

        static string Quote(string iText)
        {
            return "\"" + (iText ?? string.Empty).Replace("\n", "\\n") + "\"";
        }

        /// <summary>
        /// The HTML as text: tags stripped, one line per block.
        /// </summary>
        static IEnumerable<string> HtmlText(string iHtml)
        {
            if (string.IsNullOrEmpty(iHtml))
                return new[] { "(empty)" };
            string sText = Regex.Replace(iHtml, "<(script|style)[^>]*>.*?</\\1>", string.Empty, RegexOptions.Singleline | RegexOptions.IgnoreCase);
            sText = Regex.Replace(sText, "</t[dh]>", " | ", RegexOptions.IgnoreCase);
            sText = Regex.Replace(sText, "<br\\s*/?>|</(p|div|tr|li|h[1-6]|table)>", "\n", RegexOptions.IgnoreCase);
            sText = WebUtility.HtmlDecode(Regex.Replace(sText, "<[^>]+>", string.Empty));
            return sText.Split('\n').Select(s => Regex.Replace(s, "\\s+", " ").Trim().TrimEnd('|').Trim()).Where(s => s.Length > 0);
        }
    }
}
