/*
 * Holds one float value of a metric parameter together with its MetricParameterType, both readable
 * and writable through properties.
 */
using System;

namespace Solletra.IncuCyte.Server.DomainModel
{
	/// <summary>
	/// Parameter (arg) of a metric.
	/// </summary>
	public struct MetricParameter
	{
		float value;

		MetricParameterType type;

		public MetricParameterType Type
		{
			get { return type; }
			set { type = value; }
		}

		public float Value
		{
			get { return this.value; }
			set { this.value = value; }
		}
	}
}
