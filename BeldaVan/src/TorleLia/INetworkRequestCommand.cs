/*
 * Base for commands that call the server with RestSharp. A derived command builds its POST request
 * with CreateRequest and sets the client. ExecuteRequest<T> then serialises the arguments into
 * that request and runs it. It turns the reply into a ResponseResult of type T whose status
 * reflects both the transport outcome and the server's own success flag.
 */
using System;

using RestSharp;

namespace TorleLia
{
    public abstract class INetworkRequestCommand : ICommand
    {
        /// <summary>
        /// Both fields are for derived commands to set, and both must be set before ExecuteRequest
        /// is called.
        /// </summary>
        protected RestClient m_cRestClient;
        protected RestRequest m_rRequest;
        /// <summary>
        /// All arguments travel as one JSON string in a single parameter of this name.
        /// </summary>
        protected const string ToServerParamName = "toServer";

        public INetworkRequestCommand()
        {
        }

        protected RestRequest CreateRequest(string iRestName)
        {
            RestRequest m_rRestRequest = new RestRequest(iRestName);

            m_rRestRequest.RequestFormat = DataFormat.Json;
            m_rRestRequest.Method = Method.POST;
            m_rRestRequest.JsonSerializer = new RestSharp.Serialization.Json.JsonSerializer();

            // The reply's content type is forced to JSON before deserialisation, so a body
            // labelled otherwise is still parsed as JSON.
            m_rRestRequest.OnBeforeDeserialization = resp =>
            {
                resp.ContentType = "application/json";
            };

            return m_rRestRequest;
        }

        public void SerializeArguments(InformationData iArgs)
        {
            // Null arguments become an empty InformationData, so the parameter is still sent.
            if (iArgs == null)
                iArgs = new InformationData();

            m_rRequest.AddParameter(ToServerParamName, m_rRequest.JsonSerializer.Serialize(iArgs));

            System.Console.WriteLine("\n -> " + m_rRequest.Parameters[0].ToString());
        }

        /// <summary>
        /// Sends the arguments and reads the answer as T, with its status filled in.
        /// </summary>
        protected ResponseResult ExecuteRequest<T>(InformationData iArgs) where T : ResponseResult, new()
        {
            SerializeArguments(iArgs);

            var response = (RestResponse<T>)m_cRestClient.Execute<T>(m_rRequest);

            ResponseResult result = response.Data;

            // Data is null when nothing could be deserialised, e.g. on a lost connection; a fresh
            // T gives FillResponseCodeStatus an object to mark.
            if (result == null)
                result = new T();

            FillResponseCodeStatus(response, ref result);

            return result;
        }

        protected void FillResponseCodeStatus<T>(RestResponse<T> iRestResponse, ref ResponseResult iResponseResult)
        {
            // RestSharp marks an answer with HTTP not found as completed, so it is told apart first.
            if (iRestResponse.ResponseStatus == ResponseStatus.Completed && iRestResponse.StatusCode != System.Net.HttpStatusCode.NotFound)
            {
                System.Console.WriteLine("\n------");
                System.Console.WriteLine(iResponseResult.GetType());
                System.Console.WriteLine(iRestResponse.Content);
                System.Console.WriteLine(iResponseResult.ToString());
                System.Console.WriteLine("------\n");

                // A completed reply with success false gets its error code parsed by
                // SetAndParseCodeError.
                if (!iResponseResult.success)
                    iResponseResult.SetAndParseCodeError();
            }
            else
            {
                // 404 is file not found, error with empty content is lost connection, anything else
                // is a generic error.
                if (iRestResponse.StatusCode == System.Net.HttpStatusCode.NotFound)
                {
                    iResponseResult.Status = ResponseResult.RESPONDSTATUS.RS_FILE_NOT_FOUND;
                }
                else if (iRestResponse.ResponseStatus == ResponseStatus.Error && iRestResponse.Content == string.Empty)
                {
                    iResponseResult.Status = ResponseResult.RESPONDSTATUS.RS_CONNECTION_ERROR;
                }
                else
                {
                    // For example, ResponseStatus.TimedOut is neither 404 nor Error, so it ends up
                    // here as RS_GENERIC_ERROR.
                    iResponseResult.Status = ResponseResult.RESPONDSTATUS.RS_GENERIC_ERROR;

                    System.Console.WriteLine("------");
                    System.Console.WriteLine("[" + iResponseResult.GetType().ToString() + "]" + iRestResponse.ErrorMessage);
                    System.Console.WriteLine("[Content] : " + iRestResponse.Content);
                    System.Console.WriteLine("------");
                }
            }
        }
    }
}
