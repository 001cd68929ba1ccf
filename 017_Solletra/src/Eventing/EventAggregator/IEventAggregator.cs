namespace Solletra.Eventing.EventAggregator
{
    /// <summary>
    /// Hands each published message to the subscribers that implement IHandle of its type.
    /// </summary>
    public interface IEventAggregator
    {
        void Publish(object message);
        void Subscribe(object subscriber);
        void Unsubscribe(object subscriber);
    }

    public interface IHandle<in TMessage>
    {
        void Handle(TMessage message);
    }
}
