using System;
using Android.Widget;

namespace TorleLia
{
    #region FormValidationStaticConfig

    /// <summary>
    /// Length limits in characters shared by form fields; a multi-line field accepts 10 to 5000
    /// characters.
    /// </summary>
    public static class FormValidationStaticConfig
    {
        // Single line text view max length (title, subject, etc).
        public static readonly int SINGLE_LINE_TEXTVIEW_MAX_LENGTH = 100;

        // Multi line text view min length (description, massage, comment, etc).
        public static readonly int MULTI_LINE_TEXTVIEW_MIN_LENGTH = 10;

        // Multi line text view max length (description, massage, comment, etc).
        public static readonly int MULTI_LINE_TEXTVIEW_MAX_LENGTH = 5000;
    }
    #endregion
}
