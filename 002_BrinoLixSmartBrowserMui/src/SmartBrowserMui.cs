using System.Runtime.CompilerServices;

namespace BrinoLix.SmartBrowser.Mui
{
    /// <summary>
    /// Thin entry point over Ac.Mui.Localization. NoInlining on the lookups keeps this class's
    /// frame on the stack, so the assembly the reflection calls return is resolved from these
    /// methods rather than from an inlined caller.
    /// </summary>
    public static class SmartBrowserMui
    {
        /// <summary> Gets a localized string resource from the executing assembly.
        /// <para/> The executing assembly is not necessarily the calling assembly.
        /// </summary>
        [MethodImpl (MethodImplOptions.NoInlining)]
        public static string GetString (string mlCode, string defaultValue = "")
            => Ac.Mui.Localization.GetString (System.Reflection.Assembly.GetExecutingAssembly(),
              mlCode, defaultValue, null, false, false);

        /// <summary> Find and format a localized string resource from the calling assembly.
        /// </summary>
        [MethodImpl (MethodImplOptions.NoInlining)]
        public static string GetString (string name, object[] arguments) => Ac.Mui.Localization.GetString
            (System.Reflection.Assembly.GetCallingAssembly(), name, arguments, null, null, false, false);

        /// <summary>
        /// Delegates straight to the localization library; what happens on a null container is left
        /// to it.
        /// </summary>
        public static void SetControlsText (System.Windows.Forms.Control container) => Ac.Mui.Localization.SetControlsText (container);

    }
}
