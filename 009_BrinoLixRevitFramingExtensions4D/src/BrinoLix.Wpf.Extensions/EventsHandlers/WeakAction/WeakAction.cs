/*
 * Declares the generic WeakAction class, which has no members of its own.
 */
namespace BrinoLix.Wpf.Extensions.EventsHandlers.WeakAction
{
    public class WeakAction<T>
    {
    }
}
