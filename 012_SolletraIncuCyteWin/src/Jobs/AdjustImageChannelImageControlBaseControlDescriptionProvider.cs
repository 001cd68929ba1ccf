/*
 * Wraps the provider registered for TAbstract and reports TBase in its place for both reflection
 * and instance creation, so a designer can host TAbstract as TBase; every other type is passed
 * through unchanged.
 */
using System;
using System.ComponentModel;

namespace Solletra.IncuCyte.Win.Jobs
{
	public class AdjustImageChannelImageControlBaseControlDescriptionProvider<TAbstract, TBase> : TypeDescriptionProvider
	{
		public AdjustImageChannelImageControlBaseControlDescriptionProvider() :
				base(TypeDescriptor.GetProvider(typeof(TAbstract)))
		{
		}

		public override Type GetReflectionType(Type objectType, object instance)
		{
			if (objectType == typeof(TAbstract))
				return typeof(TBase);
			return base.GetReflectionType(objectType, instance);
		}


		public override object CreateInstance(IServiceProvider provider, Type objectType, Type[] argTypes, object[] args)
		{
			if (objectType == typeof(TAbstract))
				objectType = typeof(TBase);
			return base.CreateInstance(provider, objectType, argTypes, args);
		}
	}
}
