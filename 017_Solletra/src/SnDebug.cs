/*
 * Debug helpers for console tracing and for breaking into an attached debugger. The compiler
 * removes calls to every method marked Conditional("DEBUG") when the calling code is built without
 * the DEBUG symbol, and the argument expressions are not evaluated either. Console output needs
 * TraceToConsole to be on and needs either a real standard output or an active ConsoleForwarder.
 * Several methods have empty bodies, so calls to them have no effect even in DEBUG builds.
 */
using System;
using System.Diagnostics;
using System.IO;


namespace Solletra
{
	public static class SnDebug
	{
		static SnDebug()
		{
		}

		/// <summary>
		/// Starts false, so nothing reaches the console until a caller turns it on.
		/// </summary>
		private static bool _TraceToConsole;
		public static bool TraceToConsole
		{
			get
			{ return _TraceToConsole; }
			set
			{ _TraceToConsole = value; }
		}
		public const string DebugSymbol = @"DEBUG";
		public static bool IsDebuggerAttached => Debugger.IsAttached;
		[Conditional("DEBUG")]
		public static void WriteLine(string message)
		{
			if (TraceToConsole)
			{
				// When the process has no console, OpenStandardOutput returns Stream.Null. Writing
				// can still go ahead if ConsoleForwarder reports that it is forwarding.
				if (!Console.OpenStandardOutput().Equals(Stream.Null) || ConsoleForwarder.IsForwarding())
				{
					Console.WriteLine(message);
				}
			}
		}

		[Conditional("DEBUG")]
		public static void Write(string message)
		{
			if (TraceToConsole)
			{
				if (!Console.OpenStandardOutput().Equals(Stream.Null) || ConsoleForwarder.IsForwarding())
				{
					Console.Write(message);
				}
			}
		}
		[Conditional("DEBUG")]
		public static void WriteLine(string format, params object[] args)
		{
		}

		[Conditional("DEBUG")]
		public static void Write(string format, params object[] args)
		{
		}

		[Conditional("DEBUG")]
		// ReSharper disable once InconsistentNaming
		public static void WriteLineIf(bool actual, bool expected, string format, params object[] args)
		{
		}
		// ReSharper disable once InconsistentNaming
		[Conditional("DEBUG")]
		public static void Break(params string[] args)
		{
			// The args are ignored. Without an attached debugger the call does nothing.
			if (Debugger.IsAttached)
			{
				Debugger.Break();
			}
		}
		[Conditional("DEBUG")]
		// ReSharper disable once InconsistentNaming
		public static void BreakIfDeveloper(Developer developer = null, params string[] args)
		{
			// A null developer allows the break for anyone. Otherwise the developer must be the
			// current one and that developer's DoBreaks must be set.
			if (developer == null || (developer == SnDev.Developer && SnDev.Developer.DoBreaks))
			{
				if (Debugger.IsAttached)
				{
					Debugger.Break();
				}
			}
		}
		[Conditional("DEBUG")]
		public static void BreakIfEqual(bool expected, bool value)
		{
		}
		[Conditional("DEBUG")]
		public static void BreakIfNotEqual(bool expected, bool value)
		{
		}
		[Conditional("DEBUG")]
		public static void BreakIfTrue(bool value)
		{
		}
		[Conditional("DEBUG")]
		public static void BreakIfFalse(bool value)
		{
		}
		[Conditional("DEBUG")]
		public static void BreakIfNull(object o)
		{
		}
		[Conditional("DEBUG")]
		public static void BreakIfUs(Exception e = null)
		{
			// e is ignored. The break needs a debugger and a machine name matching any developer,
			// because null is passed to DoDeveloperBehavior.
			if (SnDev.DoDeveloperBehavior(null) && Debugger.IsAttached)
			{
				Debugger.Break();
			}
		}
		[Conditional("DEBUG")]
		// ReSharper disable once InconsistentNaming
		public static void Throw(Exception ex)
		{
			// In builds without DEBUG the call is removed, so this throw never happens and
			// execution carries on.
			throw ex;
		}
		[Conditional("DEBUG")]
		public static void ThrowIf(bool expected, bool detected)
		{
			// Throws when the detected value differs from the expected one.
			if (expected != detected)
			{
				throw new SolletraApplicationException();
			}
		}
		[Conditional("DEBUG")]
		public static void ThrowIfTrue(bool detected)
		{
			if (detected)
			{
				throw new SolletraApplicationException();
			}
		}
		[Conditional("DEBUG")]
		public static void ThrowIfFalse(bool detected)
		{
			if (!detected)
			{
				throw new SolletraApplicationException();
			}
		}
		[Conditional("DEBUG")]
		// ReSharper disable once InconsistentNaming
		public static void foo7(Exception ex)
		{
		}

		[Conditional("DEBUG")]
		public static void DoDeveloperAction(Action a, Developer developer = null)
		{
			// The action runs only in DEBUG builds, and even then only when SnDev's debugger and
			// machine-name checks pass.
			SnDev.DoDeveloperAction(a, developer);
		}

		[Conditional("DEBUG")]
		public static void DoAction(Action a)
		{
			a(); // will always work
		}
	}
}
