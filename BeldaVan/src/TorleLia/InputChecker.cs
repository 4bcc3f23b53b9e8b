using System.Text.RegularExpressions;

namespace TorleLia
{
    /// <summary>
    /// Checks the forms' input before it is sent.
    /// </summary>
    public static class InputChecker
    {
        #region Errors
        public enum CHECKERROR
        {
            CE_OK,
            CE_EMPTY,
            CE_MALFORMED
        };
        #endregion

        // One @, a local part and a dotted domain, no spaces; the top-level part has two letters
        // at least.
        private static readonly Regex m_rEmail = new Regex(@"^[^@\s]+@[^@\s.]+(\.[^@\s.]+)*\.[A-Za-z]{2,}$");

        /// <summary>
        /// CE_OK when the address is well formed; null, empty or blank is CE_EMPTY.
        /// </summary>
        public static CHECKERROR CheckEmail(string iEmail)
        {
            if (string.IsNullOrWhiteSpace(iEmail))
                return CHECKERROR.CE_EMPTY;

            if (!m_rEmail.IsMatch(iEmail))
                return CHECKERROR.CE_MALFORMED;

            return CHECKERROR.CE_OK;
        }
    }
}
