/*
 * Names a kind of metric parameter; the name set by the constructor stays changeable through Name.
 */
using System;

namespace Solletra.IncuCyte.Server.DomainModel
{
	/// <summary>
	/// Type of MetricParameter.
	/// </summary>
	public struct MetricParameterType
	{
		public MetricParameterType(string name)
		{
			this.name = name;
		}

		string name;

		public string Name
		{
			get { return name; }
			set { name = value; }
		}
	}
}
