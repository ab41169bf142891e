// Stand-in for Ac.Mui.Localization: looks strings up in the string resources embedded in an
// assembly.
using System.Collections.Generic;
using System.Globalization;
using System.Reflection;
using System.Resources;
using System.Runtime.CompilerServices;
using System.Windows.Forms;

namespace Ac.Mui
{
    public static class Localization
    {
        public static string GetString(Assembly assembly, string code, string defaultValue, CultureInfo culture, bool ignoreCase, bool throwIfMissing)
        {
            string value = Find(assembly, code, culture, ignoreCase);
            if (value != null)
                return value;
            if (throwIfMissing)
                throw new KeyNotFoundException(code);
            return defaultValue;
        }

        public static string GetString(Assembly assembly, string name, object[] arguments, string defaultValue, CultureInfo culture, bool ignoreCase, bool throwIfMissing)
        {
            string format = GetString(assembly, name, defaultValue, culture, ignoreCase, throwIfMissing);
            if (format == null || arguments == null)
                return format;
            return string.Format(culture ?? CultureInfo.CurrentCulture, format, arguments);
        }

        [MethodImpl(MethodImplOptions.NoInlining)]
        public static string GetString(string code)
        {
            return GetString(Assembly.GetCallingAssembly(), code, code, null, false, false);
        }

        public static void SetControlsText(Control container)
        {
            SetControlsText(container.GetType().Assembly, container);
        }

        private static void SetControlsText(Assembly assembly, Control container)
        {
            foreach (Control control in container.Controls)
            {
                string text = Find(assembly, control.Text, null, false);
                if (text != null)
                    control.Text = text;
                SetControlsText(assembly, control);
            }
        }

        private static string Find(Assembly assembly, string code, CultureInfo culture, bool ignoreCase)
        {
            if (string.IsNullOrEmpty(code))
                return null;
            foreach (string resourceName in assembly.GetManifestResourceNames())
            {
                if (!resourceName.EndsWith(".resources"))
                    continue;
                var manager = new ResourceManager(resourceName.Substring(0, resourceName.Length - ".resources".Length), assembly);
                manager.IgnoreCase = ignoreCase;
                string value = manager.GetString(code, culture);
                if (value != null)
                    return value;
            }
            return null;
        }
    }
}
