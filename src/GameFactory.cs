/*
 * A CefSharp scheme handler factory that gives each request a new GameFactoryHandler sharing this
 * factory's assembly and resource table.
 */
using CefSharp;
using System.Collections.Generic;
using System.Reflection;

namespace SyvaTra
{
    public class GameFactory : ISchemeHandlerFactory
    {
        public string SchemeName;
        public Assembly gameAssembly;
        public List<GameData> gameData;

        public IResourceHandler Create(IBrowser browser, IFrame frame, string schemeName, IRequest request)
        {
            return new GameFactoryHandler(gameAssembly, gameData);
        }
    }
}
