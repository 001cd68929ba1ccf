/*
 * Binds one subscriber to the event aggregator. For each IHandle<T> interface on the subscriber's
 * type, it compiles a delegate that casts both arguments and calls that interface's Handle. The
 * subscriber is held through a weak reference, so Handle returns false once the subscriber has
 * been collected, and the aggregator can then drop it.
 */
using System;
using System.Collections.Generic;
using System.Linq;
using System.Linq.Expressions;
using System.Reflection;

namespace Solletra.Eventing.EventAggregator
{
	public class MessageHandler
	{
		private readonly WeakReference _subscriber;
		private readonly Dictionary<Type, Action<object, object>> _handlers = new Dictionary<Type, Action<object, object>>();

		public MessageHandler(object subscriber)
		{
			if (subscriber == null)
			{
				throw new ArgumentNullException("subscriber");
			}

			// Weak, so being subscribed does not keep the subscriber alive.
			_subscriber = new WeakReference(subscriber);

			foreach (var t in GetMessageHandlerTypes(subscriber))
			{
				var messageType = t.GetGenericArguments()[0];
				_handlers.Add(messageType, CreateHandler(t, messageType));
			}
		}

		private static Action<object, object> CreateHandler(Type messageHandlerType, Type messageType)
		{
			var handleMethod = messageHandlerType.GetMethod("Handle");

			var subscriberArg = Expression.Parameter(typeof(object));
			var messageArg = Expression.Parameter(typeof(object));

			var subscriberArgCast = Expression.Convert(subscriberArg, messageHandlerType);
			var messageArgCast = Expression.Convert(messageArg, messageType);

			var call = Expression.Call(subscriberArgCast, handleMethod, messageArgCast);

			// Compiled once at construction, so dispatch avoids a reflection call per message.
			return Expression.Lambda<Action<object, object>>(call, subscriberArg, messageArg).Compile();
		}

		public bool Handle(object message)
		{
			var subscriber = _subscriber.Target;
			if (subscriber == null)
			{
				return false;
			}

			var messageType = message.GetType();
			// Every handler whose type the message's runtime type is assignable to will run, so a
			// handler for object, for example, receives all messages.
			foreach (var handler in _handlers.Where(x => x.Key.IsAssignableFrom(messageType)))
			{
				handler.Value.Invoke(subscriber, message);
			}

			return true;
		}

		public bool References(object subscriber)
		{
			return _subscriber.Target == subscriber;
		}

		private static IEnumerable<Type> GetMessageHandlerTypes(object subscriber)
		{
			return subscriber.GetType().FindInterfaces(
				(i, _) => i.IsGenericType && i.GetGenericTypeDefinition() == typeof(IHandle<>),
				null);
		}
	}
}
