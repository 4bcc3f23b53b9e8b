namespace TorleLia
{
    /// <summary>
    /// What every answer carries: success and, when it is false, the error code. Status is set on
    /// the client: RS_SUCCESS unless the request failed or the answer said success false.
    /// </summary>
    public class ResponseResult
    {
        #region Status
        public enum RESPONDSTATUS
        {
            RS_SUCCESS,
            RS_CONNECTION_ERROR,
            RS_FILE_NOT_FOUND,
            RS_GENERIC_ERROR,
            /// <summary>
            /// Error code 1: a parameter is missing or ill-formed.
            /// </summary>
            RS_WRONG_PARAMS,
            /// <summary>
            /// Error code 2: no such id on the server.
            /// </summary>
            RS_NOT_FOUND
        };

        public const int ERROR_WRONG_PARAMS = 1;
        public const int ERROR_NOT_FOUND = 2;
        #endregion

        public ResponseResult()
        {
            Status = RESPONDSTATUS.RS_SUCCESS;
        }

        public bool success { get; set; }

        /// <summary>
        /// The server's error code; 0 when the answer has none.
        /// </summary>
        public int error { get; set; }

        public RESPONDSTATUS Status { get; set; }

        /// <summary>
        /// Turns the error code into the Status it names; an unknown code is a generic error.
        /// </summary>
        public void SetAndParseCodeError()
        {
            switch (error)
            {
                case ERROR_WRONG_PARAMS:
                    Status = RESPONDSTATUS.RS_WRONG_PARAMS;
                    break;
                case ERROR_NOT_FOUND:
                    Status = RESPONDSTATUS.RS_NOT_FOUND;
                    break;
                default:
                    Status = RESPONDSTATUS.RS_GENERIC_ERROR;
                    break;
            }
        }
    }
}
