/*
 * Serves requests for the custom "arcade" scheme without a browser. Each command-line URL is
 * wrapped in a minimal Request and passed to the static factory. The ResourceHandler it returns is
 * then driven by calling ProcessRequestAsync and blocking on the Callback's event until the
 * handler calls Continue. Finally the status, MIME type, length and body are printed. The tests
 * share the static factory through Load.
 */
using CefSharp;
using System;
using System.Collections.Generic;
using System.IO;
using System.Threading;

namespace SyvaTra
{
    public class Program
    {
        public class Request : IRequest
        {
            public string Url { get; set; }
        }

        public class Callback : ICallback
        {
            /// <summary>
            /// Starts unset, so Wait blocks until Continue sets it.
            /// </summary>
            public ManualResetEventSlim continued = new ManualResetEventSlim();

            public void Continue()
            {
                continued.Set();
            }

            public void Dispose()
            {
            }
        }

        public static GameFactory factory = new GameFactory
        {
            SchemeName = "arcade",
            gameAssembly = typeof(Program).Assembly,
            gameData = new List<GameData>
            {
                new GameData { requestUri = "index.html", resourceName = "game.index.html", mimeType = "text/html" },
                new GameData { requestUri = "main.js", resourceName = "game.main.js", mimeType = "text/javascript" }
            }
        };

        public static ResourceHandler Load(string url)
        {
            Request request = new Request { Url = url };
            Callback callback = new Callback();
            // Browser and frame are passed as null, and the cast throws if Create returns anything
            // other than a ResourceHandler.
            ResourceHandler handler = (ResourceHandler)factory.Create(null, null, factory.SchemeName, request);
            handler.ProcessRequestAsync(request, callback);
            // Wait has no timeout, so Load returns only after the handler calls Continue.
            callback.continued.Wait();
            return handler;
        }

        public static void Main(string[] args)
        {
            foreach (string url in args)
            {
                ResourceHandler handler = Load(url);
                Console.WriteLine($"{url}: {handler.StatusCode} {handler.MimeType} {handler.ResponseLength} bytes");
                if (handler.Stream != null)
                {
                    Console.WriteLine(new StreamReader(handler.Stream).ReadToEnd());
                }
            }
        }
    }
}
