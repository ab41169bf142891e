using System.Windows.Controls;

namespace BrinoLix.Wpf.Styles.Controls
{
    /// <summary>
    /// A vector image drawn by the control template it is given.
    /// </summary>
    public class XamlImage : Control
    {
    }
}
