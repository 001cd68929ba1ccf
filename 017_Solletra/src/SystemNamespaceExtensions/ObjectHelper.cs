/*
 * Null and type checks over objects, with the null-input policy left to two abstract hooks.
 * ObjectHelper throws from those hooks when a checked argument is null, while
 * NonThrowingObjectHelper returns the supplied fallback value instead; each keeps a shared
 * instance created on first use of One.
 */
using System;

namespace Solletra.SystemNamespaceExtensions
{
	public abstract class ObjectHelperBase
	{
		/// <summary>
		/// Called when the checked argument is null; subclasses either throw or return
		/// exceptionAlternativeValue.
		/// </summary>
		protected abstract string GetStringFromNullObject(string exceptionAlternativeValue, string memberDescription);

		protected abstract bool GetBoolFromNullObject(bool exceptionAlternativeValue, string memberDescription);

		public string GetTypeName(object o)
		{
			if (o == null)
			{ return GetStringFromNullObject(string.Empty, "GetTypeName"); }

			return o.GetType().Name;
		}

		/// <summary>
		/// True when every argument is null or every one is not; an empty list is true. Passing a
		/// single null literal binds it as the array itself, so it reaches the null hook rather
		/// than counting as one null.
		/// </summary>
		public bool HasMatchingNullness(params object[] args)
		{
			if (args == null)
			{ return GetBoolFromNullObject(false, "HasMatchingNullness"); }

			int nullCount = 0;
			int notNullCount = 0;
			for (int i = 0; i < args.Length; ++i)
			{
				if (args[i] == null)
				{ ++nullCount; }
				else
				{ ++notNullCount; }

				if (i > 0 && nullCount > 0 && notNullCount > 0)
				{ return false; }
			}

			return true;
		}

		public bool HasAtleastOneNull(params object[] args)
		{
			if (args == null)
			{ return GetBoolFromNullObject(false, "HasAtleastOneNull"); }

			// An empty list yields false.
			foreach (object arg in args)
			{
				if (arg == null)
				{
					return true;
				}
			}

			return false;
		}

		/// <summary>
		/// Compares lhs's type with rhs's type.
		/// </summary>
		public bool EqualsBase(object lhs, object rhs)
		{
			if (Object.ReferenceEquals(lhs, rhs)) { return true; }
			if (lhs == null || rhs == null) { return false; }

			// Runtime types must be identical; an instance of a derived type does not match its
			// base.
			return lhs.GetType().Equals(rhs.GetType());
		}
	}

	public class ObjectHelper : ObjectHelperBase, IObjectHelper
	{
		private static IObjectHelper _one;

		public static IObjectHelper One
		{
			get
			{
				if(_one == null)
				{
					_one = new ObjectHelper();
				}

				return _one;
			}
		}

		protected override string GetStringFromNullObject(string exceptionAlternativeValue, string memberDescription)
		{
			// The exceptionAlternativeValue argument is ignored here.
			throw new ArgumentNullException(null, GetMessage(memberDescription));
		}

		protected override bool GetBoolFromNullObject(bool exceptionAlternativeValue, string memberDescription)
		{
			throw new SolletraApplicationException("The method or operation is not implemented.");
		}

		private string GetMessage(string memberDescription)
		{
			return "ObjectHelper." + memberDescription + " requires a non-null value.";
		}
	} // End class.

	public class NonThrowingObjectHelper : ObjectHelperBase, IObjectHelper
	{
		// This helper helps me cut down on writing IF statements dozens of times in some cases.

		private static IObjectHelper _one;

		public static IObjectHelper One
		{
			get
			{
				if (_one == null)
				{
					_one = new NonThrowingObjectHelper();
				}

				return _one;
			}
		}

		protected override string GetStringFromNullObject(string exceptionAlternativeValue, string memberDescription)
		{
			return exceptionAlternativeValue;
		}

		protected override bool GetBoolFromNullObject(bool exceptionAlternativeValue, string memberDescription)
		{
			return exceptionAlternativeValue;
		}
	} // End class.
} // End namespace.
