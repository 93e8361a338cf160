/*
 * Maps one request path to an embedded resource name and MIME type.
 */
namespace SyvaTra
{
    public class GameData
    {
        public string requestUri;
        public string resourceName;
        public string mimeType;
    }
}
