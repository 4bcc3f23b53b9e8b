// Stand-in for android.widget.TextView, EditText, Button, CompoundButton and CheckBox
// (Xamarin: Android.Widget): text the console prints and types into, and ticks it toggles.
using Android.Content;
using Android.Graphics;
using Android.Util;
using Android.Views;

namespace Android.Widget
{
    public class TextView : View
    {
        string m_sText = string.Empty;

        public TextView(Context iContext) : base(iContext)
        {
        }

        public string Text
        {
            get { return m_sText; }
            set { m_sText = value ?? string.Empty; }
        }

        internal string Hint { get; set; }

        internal Color? TextColor { get; private set; }

        public void SetTextColor(Color iColor)
        {
            TextColor = iColor;
        }

        /// <summary>
        /// Empty in this stub: the size is ignored, unlike Android, which resizes the text.
        /// </summary>
        public void SetTextSize(ComplexUnitType iUnit, float iSize)
        {
        }
    }

    public class EditText : TextView
    {
        public EditText(Context iContext) : base(iContext)
        {
        }
    }

    public class Button : TextView
    {
        public Button(Context iContext) : base(iContext)
        {
        }
    }

    public abstract class CompoundButton : Button
    {
        protected CompoundButton(Context iContext) : base(iContext)
        {
        }

        public bool Checked { get; set; }
    }

    public class CheckBox : CompoundButton
    {
        public CheckBox(Context iContext) : base(iContext)
        {
        }
    }
}
