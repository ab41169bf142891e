/*
 * An empty class with an empty nested HelpItem class.
 */
namespace BrinoLix.HelpWindow
{
    public class ToolTipModlessWindow
    {
        public class HelpItem
        {
        }
    }
}
