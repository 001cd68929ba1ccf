/*
 * Static guard checks that throw ArgumentException or ArgumentNullException when a condition
 * fails. Several of them read stack frame 1 to find the calling method and put that caller's class
 * and method name in the message. IsUnique calls the private generic IsUniqueList through
 * reflection, once for each argument's element type.
 */
using System;
using System.Collections;
using System.Collections.Generic;
using System.Diagnostics;
using System.Linq;
using System.Reflection;

namespace Solletra
{
	public class SnAssert
	{
		/// <summary>
		/// Stops at the first null. The reported index is 1-based: for example, NotNull(a, null)
		/// reports "index1=2".
		/// </summary>
		public static void NotNull(params object[] objects)
		{
			for (int i = 0; i < objects.Length; i++)
			{
				if (objects[i] == null)
				{
					StackFrame stack = new StackTrace().GetFrame(1);
					MethodBase callingMethodBase = stack.GetMethod();
					string msg = string.Format("{0}.{1} requires a non-null argument (at index1={2}).", callingMethodBase.ReflectedType.Name, callingMethodBase.Name, i + 1);
					// The first constructor argument is the parameter name, left empty here, and
					// the second is the message.
					throw new ArgumentNullException(string.Empty, msg);
				}
			}
		}
		public static void NotBothNull(object o1, object o2)
		{
			if (o1 == null && o2 == null)
			{
				// With the single-string ArgumentNullException constructor, this text becomes the
				// parameter name, not the message.
				throw new ArgumentNullException(@"Both arguments cannot be null");
			}
		}
		public static void NotBothNonNull(object o1, object o2)
		{
			if (o1 != null && o2 != null)
			{
				throw new ArgumentNullException(@"One argument must be null (Both arguments cannot be non-null).");
			}
		}
		/// <summary>
		/// Passes only when exactly one argument is null. For example, (x, null) passes, while
		/// (null, null) and (x, y) both throw.
		/// </summary>
		public static void MismatchedNullness(object o1, object o2)
		{
			NotBothNull(o1, o2);
			NotBothNonNull(o1, o2);
		}
		public static void MatchingNullness(object o1, object o2)
		{
			// Throws whenever Sn.NullMatch returns false for the pair.
			if (!(Sn.NullMatch(o1, o2)))
			{
				throw GetNonMatchingNullnessException();
			}
		}
		private static ArgumentNullException GetNonMatchingNullnessException()
		{
			return new ArgumentNullException(string.Empty, @"Arguments are required to both be null or both be non-null");
		}
		// ReSharper disable once InconsistentNaming
		public static void IsNull(object o)
		{
			if (o != null)
			{
				throw new ArgumentException(@"Argument expected to be null");
			}
		}
		// ReSharper disable once InconsistentNaming
		public static void IsTrue(bool expectedTrue)
		{
			if (!expectedTrue)
			{
				StackFrame stack = new StackTrace().GetFrame(1);
				MethodBase callingMethodBase = stack.GetMethod();
				string msg = string.Format("{0}.{1} expected true, got false.", callingMethodBase.ReflectedType.Name, callingMethodBase.Name);
				throw new ArgumentException(msg);
			}
		}
		public static void IsFalse(bool expectedFalse)
		{
			if (expectedFalse)
			{
				StackFrame stack = new StackTrace().GetFrame(1);
				MethodBase callingMethodBase = stack.GetMethod();
				string msg = string.Format("{0}.{1} expected false, got true.", callingMethodBase.ReflectedType.Name, callingMethodBase.Name);
				throw new ArgumentException(msg);
			}
		}
		/// <summary>
		/// Stops at the first null or empty string. Unlike NotNull, the message does not say which
		/// argument failed.
		/// </summary>
		public static void NotNullOrEmpty(params string[] strings)
		{
			foreach (string s in strings)
			{
				if (string.IsNullOrEmpty(s))
				{
					StackFrame stack = new StackTrace().GetFrame(1);
					MethodBase callingMethodBase = stack.GetMethod();
					string msg = string.Format("{0}.{1} requires a non-empty/non-null argument.", callingMethodBase.ReflectedType.Name, callingMethodBase.Name);
					throw new ArgumentException(string.Empty, msg);
				}
			}
		}
		public static void NotNullOrWhiteSpace(params string[] strings)
		{
			foreach (string s in strings)
			{
				if (string.IsNullOrWhiteSpace(s))
				{
					StackFrame stack = new StackTrace().GetFrame(1);
					MethodBase callingMethodBase = stack.GetMethod();
					string msg = string.Format("{0}.{1} requires a non-whitespace/non-null argument.", callingMethodBase.ReflectedType.Name, callingMethodBase.Name);
					throw new ArgumentException(string.Empty, msg);
				}
			}
		} // endof AssertNotNullOrWhiteSpace
		/// <summary>
		/// Arguments that are not generic sequences are skipped and do not advance i. So the
		/// reported index counts only the sequences that were checked: for example, IsUnique(5,
		/// listWithDuplicates) reports index 0.
		/// </summary>
		public static void IsUnique(params object[] lists)
		{
			if (lists == null)
			{
				return;
			}
			int i = 0;
			foreach (object l in lists)
			{
				Type t = GetItemType(l);
				if (t == null)
				{
					continue;
				}
				// The method is found by its name string, so renaming IsUniqueList breaks this
				// lookup at run time.
				MethodInfo methodInfo = typeof(SnAssert).GetMethod(@"IsUniqueList", BindingFlags.Static | BindingFlags.NonPublic);
				MethodInfo genMethod = methodInfo.MakeGenericMethod(t);
				object result = genMethod.Invoke(null, new object[] {l});
				if (result is bool && !((bool)result))
				{
					StackFrame stack = new StackTrace().GetFrame(1);
					MethodBase callingMethodBase = stack.GetMethod();
					string msg = $@"{callingMethodBase.ReflectedType.Name}.{callingMethodBase.Name} requires unique lists [first failing arg at index={i}].";
					throw new ArgumentException(string.Empty, msg);
				}
				i++;
			}
		}
		/// <summary>
		/// Looks up the IEnumerable`1 interface by name and returns its element type. A string
		/// therefore counts as a sequence of chars, so "aab" fails the uniqueness check.
		/// </summary>
		private static Type GetItemType(object someCollection)
		{
			Type enuType = someCollection.GetType().GetInterface(typeof(IEnumerable<>).Name);
			if (enuType == null)
			{
				return null;
			}
			return enuType.GetGenericArguments()[0];
		}
		private static bool IsUniqueList<T>(IEnumerable<T> lst)
		{
			// Uses the element type's default equality comparer and enumerates the sequence more
			// than once.
			if (lst.Distinct().Count() != lst.Count())
			{
				return false;
			}
			return true;
		} // endof IsUniqueEnu
	}
}
