/*
 * Redirects reflection and instance creation for TAbstract to TBase, and passes every other
 * request and type to the parent provider. Both overrides match TAbstract exactly, so types
 * derived from it are not redirected.
 */
using System;
using System.ComponentModel;
using System.Security.Permissions;


namespace Solletra.Win
{
    public class AbstractControlDescriptionProvider<TAbstract, TBase> : TypeDescriptionProvider
    {
        /// <summary>
        /// The parent is whatever provider TypeDescriptor returns for TAbstract at construction
        /// time, and unhandled calls fall through to it.
        /// </summary>
        public AbstractControlDescriptionProvider()
            : base(TypeDescriptor.GetProvider(typeof (TAbstract)))
        {
        }

        public override Type GetReflectionType(Type objectType, object instance)
        {
            if (objectType == typeof (TAbstract))
            {
                return typeof (TBase);
            }
            return base.GetReflectionType(objectType, instance);
        }

        public override object CreateInstance(IServiceProvider provider, Type objectType,
                                              Type[] argTypes, object[] args)
        {
            if (objectType == typeof (TAbstract))
            {
                objectType = typeof (TBase);
            }
            return base.CreateInstance(provider, objectType, argTypes, args);
        }
    }
}
