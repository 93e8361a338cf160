/*
 * Serves custom-scheme browser requests from resources embedded in an assembly: the URL path is
 * matched against the GameData table, and the matching manifest resource is streamed back with its
 * MIME type, otherwise a 404 is sent.
 */
using CefSharp;
using System;
using System.Collections.Generic;
using System.IO;
using System.Net;
using System.Reflection;
using System.Threading.Tasks;

namespace SyvaTra
{
    public class GameFactoryHandler : ResourceHandler
    {
        public Assembly gameAssembly;
        public List<GameData> gameData;

        public GameFactoryHandler(Assembly assembly, List<GameData> gd)
        {
            gameAssembly = assembly;
            gameData = gd;
        }

        public override bool ProcessRequestAsync(IRequest request, ICallback callback)
        {
            Uri uri = new Uri(request.Url);
            string decodedUrl = WebUtility.UrlDecode(uri.AbsoluteUri);
            string fileName = decodedUrl.Remove(0, decodedUrl.IndexOf('/', uri.Scheme.Length + Uri.SchemeDelimiter.Length)).Remove(0, 1);
            // Need to remove query string if it's in here
            if (fileName.IndexOf('?') > 0)
            {
                fileName = fileName.Split('?')[0];
            }
            // The lookup runs on a worker thread; returning true tells CEF the request is handled,
            // and CEF waits until callback.Continue is called.
            Task.Run(() =>
            {
                using (callback)
                {
                    Stream = null;
                    string resource = null;
                    GameData entry = gameData.Find(x => x.requestUri.Equals(fileName));
                    if (entry != null)
                    {
                        // Manifest resource names are prefixed with the assembly name, so
                        // resourceName img.png in assembly Game gives Game.img.png.
                        resource = gameAssembly.GetName().Name + "." + entry.resourceName;
                    }
                    if (resource != null)
                    {
                        Stream = gameAssembly.GetManifestResourceStream(resource);

                        if (Stream != null)
                        {
                            MimeType = entry.mimeType;
                            ResponseLength = Stream.Length;
                            StatusCode = (int)HttpStatusCode.OK;
                            callback.Continue();
                            return true;
                        }
                    }

                    ResponseLength = 0;
                    StatusCode = (int)HttpStatusCode.NotFound;
                    Stream = null;
                    callback.Continue();
                    return true;
                }
            });
            return true;
        }
    }
}
