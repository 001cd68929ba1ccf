/*
 * Maps enum codes to class implementations found by reflection. GetConcreteChildTypes scans only
 * the assembly that declares the base type for concrete subclasses. The two ToTypeFromTypeCode
 * methods create an instance of each subclass, get its code through the caller's delegate, and
 * build a per-base-type dictionary under a lock. The cached variant stores the instances and
 * returns the same object for a code on every call. The uncached variant stores only the types and
 * builds a fresh instance on later calls, passing args to the constructor. A code whose numeric
 * value is 0 is rejected before any lookup.
 */
using System;
using System.Collections;
using System.Collections.Generic;
using System.Data;
using System.Linq;
using System.Reflection;

namespace Solletra
{
	public static class TypeHelper
	{
		public static List<Type> GetConcreteChildTypes(Type type)
		{
			// Only class inheritance counts here: IsSubclassOf excludes the base type itself and
			// does not match interface implementations.
			return Assembly.GetAssembly(type)
				.GetTypes().Where(t => t.IsClass && !t.IsAbstract && t.IsSubclassOf(type)).ToList();
		}

		public static List<T> GetConcreteChildTypeInstances<T>(params object[] args) where T: class
		{
			List<T> rtn = new List<T>();
			foreach (Type t in GetConcreteChildTypes(typeof(T)))
			{
				// Activator picks the constructor that fits args and throws if no subclass
				// constructor matches.
				T instance = (T)Activator.CreateInstance(t, args);
				rtn.Add(instance);
			}
			return rtn;
		} // endof GetConcreteChildTypeInstances<T>

		/// <summary>
		/// Keyed by the base type. Each value is a Dictionary of TTypeCode to TType stored as
		/// object, so a base type must always be used with the same TTypeCode, or the cast below
		/// throws.
		/// </summary>
		private static Dictionary<Type, object> TypeCodesToInstanceDict = new Dictionary<Type, object>();
		private static object dictLock = new object();
		public static TType ToTypeFromTypeCode_Cached<TType, TTypeCode>(this TTypeCode code, Func<TType, TTypeCode> getTypeCodeFromType) where TType : class where TTypeCode : struct, IConvertible
		{
			AssertNotSkipEnumItem0(code);
			lock (dictLock)
			{
				if (!TypeCodesToInstanceDict.ContainsKey(typeof (TType)))
				{
					Dictionary<TTypeCode, TType> dict = new Dictionary<TTypeCode, TType>();
					foreach (TType instance in GetConcreteChildTypeInstances<TType>())
					{
						TTypeCode instanceCode = getTypeCodeFromType(instance);
						// A duplicate code throws before the dictionary is stored, so the next
						// call scans the assembly again.
						if (dict.ContainsKey(instanceCode))
						{
							throw new UnexpectedCaseException($@"The {typeof(TTypeCode).Name} '{instanceCode}' is used by more than one {typeof(TType).Name} implementation");
						}
						dict[instanceCode] = instance;
					}
					TypeCodesToInstanceDict[typeof(TType)] = dict;
				}
				// From here on, every call for this base type returns the very instance created
				// during the first scan.
				Dictionary<TTypeCode, TType> d2 = (Dictionary<TTypeCode, TType>)TypeCodesToInstanceDict[typeof (TType)];
				if (!d2.ContainsKey(code))
				{
					throw new UnexpectedCaseException($@"The {typeof(TTypeCode).Name} '{code}' does not have a corresponding {typeof(TType).Name} implemented");
				}
				return d2[code];
			}
		} // endof ToTypeFromTypeCode

		private static Dictionary<Type, object> TypeCodesToTypeDict = new Dictionary<Type, object>();
		private static object dictNoCacheLock = new object();
		public static TType ToTypeFromTypeCode_Uncached<TType, TTypeCode>(this TTypeCode code,
 Func<TType, TTypeCode> getTypeCodeFromType, params object[] args) where TType : class where TTypeCode : struct, IConvertible
		{
			AssertNotSkipEnumItem0(code);
			lock (dictNoCacheLock)
			{
				// desiredInstance is set only during the scan on the first call, so the instance
				// already created for the requested code is returned instead of a second one being
				// built.
				TType desiredInstance = null;
				if (!TypeCodesToTypeDict.ContainsKey(typeof (TType)))
				{
					Dictionary<TTypeCode, Type> dict = new Dictionary<TTypeCode, Type>();
					foreach (TType instance in GetConcreteChildTypeInstances<TType>(args))
					{
						TTypeCode instanceCode = getTypeCodeFromType(instance);
						if (dict.ContainsKey(instanceCode))
						{
							throw new UnexpectedCaseException($@"The {typeof(TTypeCode).Name} '{instanceCode}' is used by more than one {typeof(TType).Name} implementation");
						}
						dict[instanceCode] = instance.GetType();
						if (instanceCode.Equals(code))
						{
							desiredInstance = instance;
						}
					}
					TypeCodesToTypeDict[typeof(TType)] = dict;
				}
				Dictionary<TTypeCode, Type> d2 = (Dictionary<TTypeCode, Type>)TypeCodesToTypeDict[typeof (TType)];
				if (!d2.ContainsKey(code))
				{
					throw new UnexpectedCaseException($@"The {typeof(TTypeCode).Name} '{code}' does not have a corresponding {typeof(TType).Name} implemented");
				}
				if (desiredInstance != null)
				{
					return desiredInstance;
				}
				// Later calls build a new object each time, using the same args.
				return (TType)Activator.CreateInstance(d2[code], args);
			}
		} // endof ToTypeFromTypeCode

		public static IEnumerable<TTypeCode> GetAllEnumValsExcept0<TTypeCode>() where TTypeCode : struct, IConvertible
	  {
		  // ToArray materializes the values, so callers get a fixed snapshot.
		  var x = Enum.GetValues(typeof (TTypeCode)).Cast<TTypeCode>()
				  .Where(enumItem => !SkipEnumItem0(enumItem))
				  .Select(enumItem => enumItem)
				  .ToArray();
		  return x;
	  }
		public static IEnumerable<TTypeCode> GetAllEnumVals<TTypeCode>() where TTypeCode : struct, IConvertible
	  {
		  var x = Enum.GetValues(typeof (TTypeCode)).Cast<TTypeCode>()
					.Select(enumItem => enumItem)
					.ToArray();
		  return x;
	  }

		public static void AssertNotSkipEnumItem0<TTypeCode>(TTypeCode enumItem) where TTypeCode : struct, IConvertible
		{
			if (SkipEnumItem0(enumItem))
			{
				throw new UninitializedEnumClassDoesntExistException($@"TypeHelper refuses to provide an associated class instance for enum values of 0: {enumItem.GetType()}.{enumItem}."
																										 + $@" The 0 value represents the uninitialized state and is not intended for any other uses."
																										 + $@" The existence of it outside of the intended unitialized state is a programmer error to be corrected.");
			}
		}
		public static bool SkipEnumItem0<TTypeCode>(TTypeCode enumItem) where TTypeCode : struct, IConvertible
		{
			// Compares the enum's numeric value, so any member equal to 0 counts as the
			// uninitialized value, whatever its name.
			return Convert.ToInt64(enumItem) == 0;
		} // endof SkipEnumItem0
	} // endof class TypeHelper
}
