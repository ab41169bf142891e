/*
 * Message keys, and their localized text looked up through SmartBrowserMui.GetString, which is
 * given the key as both arguments.
 */
using BrinoLix.SmartBrowser.Mui;

namespace BrinoLix.Revit.FramingExtensions4D.Resources.ML
{
    public static class SmartAssemblies
    {
        public const string warnSettingAssemblyViewNameFailed = "warnSettingAssemblyViewNameFailed";
    }

    public static class SmartAssembliesML
    {
        public static string GetString(string key)
        {
            return SmartBrowserMui.GetString(key, key);
        }
    }
}
