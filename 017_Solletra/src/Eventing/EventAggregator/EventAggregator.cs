/*
 * Gives one shared SynchronousEventAggregator, built on first access; Lazy's locking ensures only
 * one is created.
 */
using System;

namespace Solletra.Eventing.EventAggregator
{
	public static class EventAggregator
	{
		private static readonly Lazy<IEventAggregator> _instance = new Lazy<IEventAggregator>(() => new SynchronousEventAggregator(), true);

		public static IEventAggregator Instance => _instance.Value;
	}
}
