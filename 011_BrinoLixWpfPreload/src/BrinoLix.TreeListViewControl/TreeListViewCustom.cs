/*
 * An empty TreeListViewCustom class holding an empty nested TextChangedBehavior.
 */
namespace BrinoLix.TreeListViewControl
{
    public class TreeListViewCustom
    {
        public class TextChangedBehavior
        {
        }
    }
}
