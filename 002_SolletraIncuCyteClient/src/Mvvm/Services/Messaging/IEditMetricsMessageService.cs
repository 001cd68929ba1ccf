/*
 * Declares the messages shown while editing metrics: no display metric selected, a rename to a
 * duplicate name, and the confirmation before deleting a custom metric.
 */
using System;
using System.ComponentModel;

namespace Solletra.IncuCyte.Client.Mvvm.Services.Messaging
{
	public interface IEditMetricsMessageService
	{
		[Description("Displayed in EditMetricsView, when attempting to continue without any Metrics selected in the DisplayMetrics window")]
		void NoDisplayMetricsSelected( object owner );	

		[Description("Displayed in EditMetricsView, when attempting to continue rename a metric into a name that is already in the list")]
		void MetricNameNotUnique( 
			object owner, 
			String duplicate );

		/// <summary>
		/// Returns a bool and takes no metric name, unlike ConfirmDeleteCustomMetric in the graph
		/// export service.
		/// </summary>
		[Description("Displayed in EditMetricsView, before deleting a custom Metric")]
		bool ConfirmDelete( object owner );

	}
}
