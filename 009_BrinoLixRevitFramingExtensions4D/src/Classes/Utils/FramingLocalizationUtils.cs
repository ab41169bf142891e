/*
 * Looks up a localized string by passing the code and the default value straight to
 * SmartBrowserMui.GetString.
 */
using BrinoLix.SmartBrowser.Mui;

namespace BrinoLix.Revit.FramingExtensions4D.Classes.Utils
{
    public static class FramingLocalizationUtils
    {
        public static string GetString(string code, string defaultValue)
        {
            return SmartBrowserMui.GetString(code, defaultValue);
        }
    }
}
