// Stand-in for the host program's plug-in API (the host can't be had here): only what the plug-in calls.
using System;
using System.Globalization;

namespace XHEPluginsCommon
{
    public static class StringObjectConverter
    {
        public static T convert_from_string<T>(string value)
        {
            return value == null ? default(T) : (T)Convert.ChangeType(value, typeof(T), CultureInfo.InvariantCulture);
        }

        public static string convert_to_string(object value)
        {
            return Convert.ToString(value, CultureInfo.InvariantCulture);
        }
    }
}

namespace XHEPluginsCommon.ForTests
{
    public class TestContentItem
    {
        public string Source { get; set; }
        public string Target { get; set; }
    }

    public static class TestContentItemFactory
    {
        public static TestContentItem CreateManualItem(string source, string target)
        {
            return new TestContentItem { Source = source, Target = target };
        }
    }
}

namespace XHEPluginsCommon.Attributes
{
    public class PluginAttribute : Attribute { }

    public class WorkClassAttribute : Attribute { }

    public class FilePathAttribute : Attribute
    {
        public FilePathAttribute(string filter, bool isFolder, bool mustExist) { }
    }

    public class CodeGenerationAttribute : Attribute
    {
        public CodeGenerationAttribute(string category, string description, string returnDescription, bool isAsync, bool isHidden) { }
    }

    public class LocalizedPluginDisplayNameAttribute : Attribute
    {
        public LocalizedPluginDisplayNameAttribute(string key, Type resourceType) { }
    }

    public class LocalizedCategoryAttribute : Attribute
    {
        public LocalizedCategoryAttribute(string key, Type resourceType) { }
    }

    public class LocalizedDisplayNameAttribute : Attribute
    {
        public LocalizedDisplayNameAttribute(string key, Type resourceType) { }
    }

    public class LocalizedDescriptionAttribute : Attribute
    {
        public LocalizedDescriptionAttribute(string key, Type resourceType) { }
    }
}
