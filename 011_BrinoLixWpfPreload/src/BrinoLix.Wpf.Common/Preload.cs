namespace BrinoLix.Wpf.Common
{
    /// <summary>
    /// Created to load the common WPF library before a window needs it.
    /// </summary>
    public class Preload
    {
    }
}
