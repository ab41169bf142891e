using System.Windows;

namespace BrinoLix.Common.UI.ViewInitialization
{
    /// <summary>
    /// Prepares a window before it is shown.
    /// </summary>
    public interface IViewInitializer
    {
        void InitializeView(Window view);
    }
}
