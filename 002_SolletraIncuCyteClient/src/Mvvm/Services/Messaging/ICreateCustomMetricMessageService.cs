/*
 * Declares the three refusals for saving a custom metric name: empty, too long, or duplicating an
 * existing metric.
 */
using System;
using System.ComponentModel;

namespace Solletra.IncuCyte.Client.Mvvm.Services.Messaging
{
	public interface ICreateCustomMetricMessageService
	{
		[Description("Displayed in CreateCustomMetricView, when attempting to save a metric with a name that is empty")]
		void MetricNameNullOrEmpty( object owner );

		[Description("Displayed in CreateCustomMetricView, when attempting to save a metric with a name is too long")]
		void MetricNameTooLong( object owner );

		/// <summary>
		/// Only this member carries a value, the duplicated name as a String.
		/// </summary>
		[Description("Displayed in CreateCustomMetricView, when attempting to save a metric with a name that is already in the existing metric list")]
		void MetricNameNotUnique( 
			object owner,
			String duplicate );

	}
}
