using System.Collections.Generic;

namespace TorleLia
{
    /// <summary>
    /// The arguments of one request. RestSharp's JSON serializer writes it as
    /// {"lang":"en_GB","params":{"key":"value",...}} into the toServer parameter.
    /// </summary>
    public class InformationData
    {
        /// <summary>
        /// Language of the answers (PV_LANG_IT or PV_LANG_EN): set at start and by the settings,
        /// taken by each InformationData when it is created.
        /// </summary>
        public static string CurrentLanguage { get; set; } = ParamsInfo.PV_LANG_EN;

        public InformationData()
        {
            lang = CurrentLanguage;
            @params = new Dictionary<string, string>();
        }

        /// <summary>
        /// Sent under the PK_LANG key.
        /// </summary>
        public string lang { get; set; }

        public Dictionary<string, string> @params { get; set; }

        /// <summary>
        /// Adding a key again replaces its value.
        /// </summary>
        public void AddParam(string iKey, string iValue)
        {
            @params[iKey] = iValue;
        }
    }
}
