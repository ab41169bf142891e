namespace BrinoLix.Wpf.Extensions
{
    /// <summary>
    /// Created to load the extensions library before a window needs it.
    /// </summary>
    public class WpfStylesPreload
    {
    }
}
