/*
 * Declares a public, non-static class with no members, so it carries no state or behavior.
 */
namespace BrinoLix.SmartBrowser.Mui
{
    public class SmartBrowserMuiHack
    {
    }
}
