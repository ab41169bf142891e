// Stand-in for Prism.Events: an event that carries a payload of type T.
namespace Prism.Events
{
    public class PubSubEvent<T>
    {
    }
}
