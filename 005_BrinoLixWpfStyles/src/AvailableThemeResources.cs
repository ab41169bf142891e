/*
 * Gathers theme resources in one place: a shared common set, plus a per-ThemeType lookup that the
 * constructor fills with Light and Dark entries.
 */
using System.Collections.Generic;

namespace BrinoLix.Wpf.Styles
{
    internal class AvailableThemeResources
    {
        public IThemeResources CommonResources { get; set; }
        public Dictionary<ThemeType, IThemeResources> ThemesResources { get; set; } = new Dictionary<ThemeType, IThemeResources>();
        public AvailableThemeResources()
        {
            CommonResources = new CommonTheme();
            // The field initializer has already created the dictionary. Add throws on a repeated
            // key, so each ThemeType maps to one entry.
            ThemesResources.Add(ThemeType.Light, new LightTheme());
            ThemesResources.Add(ThemeType.Dark, new DarkTheme());
        }
    }
}
