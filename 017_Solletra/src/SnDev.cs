/*
 * Decides whether developer-only behavior runs. That needs an attached debugger and a machine name
 * that either starts with "localhost" or matches one of a developer's listed machine names. Names
 * are compared case-insensitively after any ":port" suffix is dropped. The developer set is
 * created the first time it is read.
 */
using System;
using System.Diagnostics;
using System.Linq;

namespace Solletra
{
	public static class SnDev
	{
		public const string DebugSymbol = @"DEBUG";

		static SnDev()
		{
			// Starts false and has a private setter.
			IsDebug = false;
		}

		public static bool IsDebug { get; private set; }
		public static bool IsDebuggerAttached => Debugger.IsAttached;

		// machineName parameters to be overridden for testing/testdrive only
		private static string portless(string machineName)
		{
			if (machineName == null)
			{
				return null;
			}
			// Keeps the text before the first colon: for example, "DEVBOX:8080" becomes "DEVBOX".
			// A null name stays null, and two nulls compare as equal.
			return machineName.Split(':')[0];
		} // endof portless
		private static bool machineNamesMatch(string machineName1, string machineName2)
		{
			return string.Equals(portless(machineName1), portless(machineName2), StringComparison.OrdinalIgnoreCase);
		}
		public static bool IsMachineNameInList(string machineNameToSearch, string[] machineNames)
		{
			return machineNames.Any(x => machineNamesMatch(x, machineNameToSearch));
		}
		public static bool IsDeveloperMachineName(string machineName, Developer developer = null)
		{
			// The prefix check is case-sensitive and runs before any list lookup, so
			// "localhost:5000" always matches. machineName must not be null.
			if (machineName.StartsWith(@"localhost")) // code snippets, etc
			{
				return true;
			}
			if (developer == null)
			{
				// With no developer given, a match against any known developer's machine names is
				// enough.
				return Developers.All.Any(x => IsMachineNameInList(machineName, x.MachineNames));
			}
			else
			{
				return IsMachineNameInList(machineName, developer.MachineNames);
			}
		}
		public static bool IsDeveloperMachine(Developer developer = null)
		{
			return IsDeveloperMachineName(Environment.MachineName, developer);
		}
		public static bool DoDeveloperBehavior(Developer developer = null)
		{
			// Short-circuits, so the machine-name check runs only when a debugger is attached.
			return IsDebuggerAttached
					&& IsDeveloperMachine(developer)
				;
		}

		private static DeveloperSet _Developers;
		public static DeveloperSet Developers
		{
			get
			{
				// Created on the first read and reused after that.
				if (_Developers == null)
				{
					_Developers = new DeveloperSet();
				}
				return _Developers;
			}
		}
		public static Developer Developer { get { return Developers.Current; } }

		public static string SetByCodeLabel => @"[Set by code]";

		public static void DoDeveloperAction(Action a, Developer developer = null)
		{
			if (DoDeveloperBehavior(developer))
			{
				a();
			}
		}
	} // endof class SnDev
}
