/*
 * Builds a registry of view types once, maps names to them and creates instances on request. On
 * first access to Instance, the constructor scans the executing assembly for classes in this
 * namespace or below that carry ViewTypeAttribute. It checks that each derives from
 * IcControlViewBase or IcFormViewBase and stores each attribute name, lowercased, against its
 * type. CreateControl, CreateForm and IViewLocator.Resolve then look a name up case-insensitively
 * and instantiate the type by reflection, returning null when the name is unknown.
 */
using System;
using System.Collections.Generic;
using System.Linq;
using System.Reflection;

using Solletra.IncuCyte.Client.Mvvm.ViewModels.Common;
using DevExpress.Utils.MVVM.UI;

namespace Solletra.IncuCyte.Win.Mvvm.Views
{
    public class ViewFactory : IViewLocator
    {
        #region Fields

        /// <summary>
        /// Set only at the end of the constructor, after FindViews has filled the registry, so it
        /// marks the singleton as fully built.
        /// </summary>
        static bool _initialized;
        static readonly object _lockObject = new object();
        static ViewFactory _instance;

        #endregion Fields

        #region Properties

        /// <summary>
        /// Uses double-checked creation: the outer test skips the lock once the instance is built,
        /// and the inner test stops a thread that waited on the lock from building a second
        /// instance.
        /// </summary>
        public static ViewFactory Instance
        {
            get
            {
                if( _initialized == false )
                {
                    lock( _lockObject )
                    {
                        if( _initialized == false )
                        {
                            _instance = new ViewFactory();
                        }
                    }
                }
                return _instance;
            }
        }

        /// <summary>
        /// Keys are lowercased attribute names and values are view types; FindViews fills it once
        /// and it is only read afterwards.
        /// </summary>
        IDictionary<string, Type> ViewCollection
        {
            get;
            set;
        }
        #endregion Properties

        #region ctor

        ViewFactory()
        {
            FindViews();
            _initialized = true;
        }
        #endregion

        #region Implementation
        /// <summary>
        /// Looks up the lowercased name and passes args to the matching constructor. Returns null
        /// for an unknown name, and also for a registered type that is not an IcControlViewBase of
        /// this TViewModel, since the as-cast then yields null; a form view registered under that
        /// name, for example, gives null.
        /// </summary>
        public IcControlViewBase< TViewModel > CreateControl< TViewModel >( string name, params object[] args )
            where TViewModel : IcViewModelBase
        {
            if(!_initialized)
                throw new InvalidOperationException( "The view factory has not yet been initialized." );

            Type type;
            ViewCollection.TryGetValue( name.ToLower(), out type );
            if( type == null )
                return null;

            return Activator.CreateInstance( type, args ) as IcControlViewBase< TViewModel >;
        }

        /// <summary>
        /// Same lookup as CreateControl, but the result is cast to IcFormViewBase, so passing a
        /// control view's name yields null here.
        /// </summary>
        public IcFormViewBase< TViewModel > CreateForm< TViewModel >( string name, params object[] args )
            where TViewModel : IcViewModelBase
        {
            if( !_initialized )
                throw new InvalidOperationException( "The view factory has not yet been initialized." );

            Type type;
            ViewCollection.TryGetValue( name.ToLower(), out type );
            if( type == null )
                return null;

            return Activator.CreateInstance( type, args ) as IcFormViewBase< TViewModel >;
        }
        void FindViews()
        {
            ViewCollection = new Dictionary< string, Type >();
            var assembly = Assembly.GetExecutingAssembly();

            string rootNamespace = typeof( ViewFactory ).Namespace;

            // Limits the scan to classes whose namespace begins with ViewFactory's own namespace,
            // then pairs each with its ViewTypeAttribute list, including attributes inherited from
            // base classes.
            var assemblyTypesWithAttributes = from type in assembly.GetTypes()
                                              where
                                                  type.IsClass
                                                  && type.Namespace != null
                                                  && type.Namespace.StartsWith( rootNamespace ?? string.Empty )
                                              select new
                                              {
                                                  type = type,
                                                  viewAttributes = type.GetCustomAttributes( typeof( ViewTypeAttribute ), true ).Cast< ViewTypeAttribute >()
                                              };

            // Keeps only the types that carry at least one such attribute.
            var typesWithViewAttributes = from item in assemblyTypesWithAttributes
                                          where
                                              item.viewAttributes != null && item.viewAttributes.Any()
                                          select new
                                          {
                                              Type = item.type,
                                              ViewAttributes = item.viewAttributes
                                          };

            foreach( var typeWithViewAttribute in typesWithViewAttributes.ToList() )
            {
                // A single type can be registered under several names, one per attribute.
                foreach( var viewAttribute in typeWithViewAttribute.ViewAttributes )
                {
                    // Throws ArgumentException for an attributed class that derives from neither
                    // base, which fails construction, so a bad registration shows up on first use
                    // of Instance.
                    if((IsSubclassOfRawGeneric( typeof( IcControlViewBase< > ), typeWithViewAttribute.Type ) == false ) &&
                       ( IsSubclassOfRawGeneric( typeof( IcFormViewBase< > ), typeWithViewAttribute.Type ) == false))
                        throw new ArgumentException(string.Format(
                            "The ViewType attribute has been applied to '{0}' but it does not appear to be a valid ViewBase control.", typeWithViewAttribute.Type ));

                    // Names are compared lowercased, so "PlateView" and "plateview" count as
                    // duplicates and throw.
                    if( ViewCollection.ContainsKey( viewAttribute.Name.ToLower() ) )
                        throw new ArgumentException(
                            "The ViewType attribute has been applied with the identifier '" + viewAttribute.Name +
                            "' multiple times." );

                    ViewCollection.Add( viewAttribute.Name.ToLower(), typeWithViewAttribute.Type );
                }
            }
        }

        /// <summary>
        /// Walks up toCheck's base chain, comparing each type's open generic definition with
        /// generic. For class A : IcControlViewBase&lt;Vm&gt;, A itself is not generic and does not
        /// match; its base IcControlViewBase&lt;Vm&gt; reduces to IcControlViewBase&lt;&gt; and
        /// matches, giving true. Reaching object without a match gives false.
        /// </summary>
        static bool IsSubclassOfRawGeneric(Type generic, Type toCheck)
        {
            while (toCheck != null && toCheck != typeof(object))
            {
                var cur = toCheck.IsGenericType ? toCheck.GetGenericTypeDefinition() : toCheck;
                if (generic == cur)
                {
                    return true;
                }
                toCheck = toCheck.BaseType;
            }
            return false;
        }

        /// <summary>
        /// Serves the DevExpress locator with the same name lookup, but creates the type through
        /// its parameterless constructor.
        /// </summary>
        object IViewLocator.Resolve( string name, params object[] parameters )
        {
            if( !_initialized )
                throw new InvalidOperationException( "The view factory has not yet been initialized." );

            Type type;
            ViewCollection.TryGetValue( name.ToLower(), out type );
            return type != null ? Activator.CreateInstance( type ) : null;
        }
        #endregion
    }
}
