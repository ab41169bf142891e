namespace BrinoLix.Wpf.Controls
{
    /// <summary>
    /// Created to load the controls library before a window needs it.
    /// </summary>
    public class Preload
    {
    }
}
