// Stand-in for Prism.Events: an event that carries a payload of type T, and the aggregator that
// hands such events out.
namespace Prism.Events
{
    public class PubSubEvent<T>
    {
    }

    public interface IEventAggregator
    {
    }
}
