/*
 * Fetches the picture URLs of a gallery: the constructor keeps the given RestClient and a request
 * for api/gallery, and Execute reads the answer as GalleryImageListResponseResult.
 */
using RestSharp;

namespace TorleLia
{
    public class GetImagesGalleryNRequestCommand : INetworkRequestCommand
    {
        public GetImagesGalleryNRequestCommand(RestClient iRestClient)
        {
            m_cRestClient = iRestClient;
            m_rRequest = CreateRequest(NetworkRequestStaticConfig.REST_URL_GET_IMAGESGALLERY);
        }

        public override ResponseResult Execute(InformationData iArgs)
        {
            return ExecuteRequest<GalleryImageListResponseResult>(iArgs);
        }
    }
}
