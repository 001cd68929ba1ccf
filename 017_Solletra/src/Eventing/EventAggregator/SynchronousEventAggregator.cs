/*
 * Delivers each published message on the publishing thread, before Publish returns, to a set of
 * MessageHandlers, one added per Subscribe call.
 */
using System;
using System.Linq;
using Solletra.Collections;

namespace Solletra.Eventing.EventAggregator
{
	public class SynchronousEventAggregator : IEventAggregator
	{
		private readonly ConcurrentSet<MessageHandler> _messageHandlers = new ConcurrentSet<MessageHandler>();

		/// <summary>
		/// Default constructor.
		/// </summary>
		public SynchronousEventAggregator()
		{
		}

		public void Publish(object message)
		{
			if (message == null)
			{
				throw new ArgumentNullException("message");
			}

			// Where calls Handle on every handler; those returning false wrap collected
			// subscribers and are removed in the same pass.
			foreach (var toNotify in _messageHandlers.Where(x => !x.Handle(message)))
			{
				_messageHandlers.TryRemove(toNotify);
			}
		}

		public void Subscribe(object subscriber)
		{
			if (subscriber == null)
			{
				throw new ArgumentNullException("subscriber");
			}

			_messageHandlers.TryAdd(new MessageHandler(subscriber));
		}

		public void Unsubscribe(object subscriber)
		{
			if (subscriber == null)
			{
				throw new ArgumentNullException("subscriber");
			}

			// Matches by reference identity against each weak reference target.
			foreach (var shouldBeRemoved in _messageHandlers.Where(x => x.References(subscriber)))
			{
				_messageHandlers.TryRemove(shouldBeRemoved);
			}
		}
	}
}
