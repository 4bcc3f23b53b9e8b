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
            RS_GENERIC_ERROR
        };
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
        /// An answer with success false: the screens name no error code apart, so it is a generic error.
        /// </summary>
        public void SetAndParseCodeError()
        {
            Status = RESPONDSTATUS.RS_GENERIC_ERROR;
        }
    }
}
