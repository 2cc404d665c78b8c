// Stand-in for the host program's plug-in API (the host can't be had here): only what the plug-in calls.
using System.Collections.Generic;
using System.Collections.Specialized;
using System.IO;
using System.Resources;
using System.Threading.Tasks;
using XHEPluginsCommon.ForTests;

namespace XHE
{
    /// <summary>
    /// The host's link to the running script; relative paths are taken against its script folder.
    /// </summary>
    public class Connector
    {
        public string ScriptFolder { get; set; } = Directory.GetCurrentDirectory();
    }
}

namespace XHE.Plugin
{
    public abstract class PluginBase
    {
        public static XHE.Connector _Connector = new XHE.Connector();

        private readonly TestContentItem[] _testContentItems;

        protected PluginBase(ResourceManager resourceManager, TestContentItem[] testContentItems)
        {
            _testContentItems = testContentItems;
        }

        public abstract int PluginContentFlags { get; }

        public abstract Task<string> RunCommand(string command, NameValueCollection args);

        public abstract ICollection<PluginCommandInfo> Commands { get; }

        public abstract string GetFullName(string language);

        /// <summary>
        /// Copies the test content from beside the plug-in's dll into the script folder.
        /// </summary>
        protected Task InitTest()
        {
            var pluginFolder = Path.GetDirectoryName(GetType().Assembly.Location);
            foreach (var item in _testContentItems)
            {
                var target = Path.Combine(_Connector.ScriptFolder, item.Target);
                Directory.CreateDirectory(Path.GetDirectoryName(target));
                File.Copy(Path.Combine(pluginFolder, item.Source), target, true);
            }
            return Task.CompletedTask;
        }
    }

    public class PluginCommandInfo
    {
        public PluginCommandInfo(string name)
        {
            Name = name;
        }

        public string Name { get; }
    }
}

namespace XHE.Plugin.Tools
{
    public static class FileTools
    {
        public static Task<string> GetFullPathFromScriptFolder(string path, XHE.Connector connector, XHEPluginsCommon.Attributes.FilePathAttribute attribute)
        {
            return Task.FromResult(path == null || Path.IsPathRooted(path) ? path : Path.Combine(connector.ScriptFolder, path));
        }
    }
}
