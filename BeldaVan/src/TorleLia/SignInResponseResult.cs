namespace TorleLia
{
    /// <summary>
    /// The id the server gave the signed-in user: data.iduser.
    /// </summary>
    public class SignInResponseResult : ResponseResult
    {
        public SignInData data { get; set; }
    }

    public class SignInData
    {
        public string iduser { get; set; }
    }
}
