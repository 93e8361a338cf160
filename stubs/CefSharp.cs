// Stand-in for CefSharp, the browser host: what SyvaTra uses. The caller plays the browser.
using System;
using System.IO;

namespace CefSharp
{
    public interface IBrowser
    {
    }

    public interface IFrame
    {
    }

    public interface IResourceHandler
    {
    }

    public interface IRequest
    {
        string Url { get; }
    }

    /// <summary>
    /// This stub's ICallback has only Continue, while CefSharp's also has Cancel.
    /// </summary>
    public interface ICallback : IDisposable
    {
        void Continue();
    }

    public interface ISchemeHandlerFactory
    {
        IResourceHandler Create(IBrowser browser, IFrame frame, string schemeName, IRequest request);
    }

    public abstract class ResourceHandler : IResourceHandler
    {
        public Stream Stream { get; set; }
        public string MimeType { get; set; }
        public long? ResponseLength { get; set; }
        public int StatusCode { get; set; }

        public abstract bool ProcessRequestAsync(IRequest request, ICallback callback);
    }
}
