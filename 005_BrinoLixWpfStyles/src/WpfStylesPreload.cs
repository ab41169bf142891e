namespace BrinoLix.Wpf.Styles
{
    /// <summary>
    /// Created to load the styles library before a window needs it.
    /// </summary>
    public class WpfStylesPreload
    {
    }
}
