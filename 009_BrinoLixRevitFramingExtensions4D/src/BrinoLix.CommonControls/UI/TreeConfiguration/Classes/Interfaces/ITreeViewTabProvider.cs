/*
 * Declares the empty marker interface that a tree node's tab list holds.
 */
namespace BrinoLix.CommonControls.UI.TreeConfiguration.Classes.Interfaces
{
    public interface ITreeViewTabProvider
    {
    }
}
