/*
 * Static helpers that sort arguments into null and non-null lists. They answer whether the
 * arguments are all null, any null, or uniformly null or non-null, and apply the same uniformity
 * test to nullable bools. A last helper checks whether the current Windows identity is in the
 * Administrators role.
 */
using System;
using System.Linq;
using System.Security.Principal;

using System.Collections.Generic;

namespace Solletra
{
    public static class Sn
    {
        //*******************  NullMatch  *************************
        public static bool NullMatch (params object[] args)
        {
            // Fewer than two values always match; otherwise the result is true only when all are
            // null or none are. E.g. (1, 2) and (null, null) give true, while (null, 2) gives
            // false.
            if (args == null || args.Length < 2) return true;
            var nullNonNullPair = GetNullNonNullListPair(args);
            return (nullNonNullPair.Item1.Count == 0 || nullNonNullPair.Item2.Count == 0);
        }

        public static bool AnyNull(params object[] args)
        {
            // A single null literal argument binds as the params array itself, so AnyNull(null)
            // returns false instead of counting one null.
            if (args == null) return false;
            return GetNullNonNullListPair(args).Item1.Any();
        }

        public static bool AllNull(params object[] args)
        {
            if (args == null) return false;
            var nullNonNullPair = GetNullNonNullListPair(args);
            // An empty argument list has no nulls, so it gives false.
            return nullNonNullPair.Item1.Any() && !nullNonNullPair.Item2.Any();
        }

        //*******************  HasValueMatch (Nullable Bools)  *************************

        private static Tuple<List<object>, List<object>> GetNullNonNullListPair(params object[] args)
        {
            var nullList = new List<object>();
            var nonNullList = new List<object>();
            foreach (var arg in args )
            {
                if (arg == null)
                    nullList.Add(arg);
                else
                    nonNullList.Add(arg);
                
            }
            return new Tuple<List<object>, List<object>>(nullList, nonNullList);
        }

        public static bool HasValueMatch(params bool?[] args)
        {
            // Same rule as NullMatch, with HasValue in place of the null test: (true, false)
            // matches, (true, null) does not.
            if (args == null || args.Length < 2) return true;
            var noneList = new List<object>();
            var someList = new List<object>();
            foreach (var x in args)
            {
                if (x.HasValue) someList.Add((object)x);
                else noneList.Add((object)x);
            }

            return (noneList.Count == 0 || someList.Count == 0);
        }

        public static bool DoesCurrentUserHaveAdminRole()
        {
            try
            {
                var principal = new System.Security.Principal.WindowsPrincipal(System.Security.Principal.WindowsIdentity.GetCurrent());
                var isAdmin= principal.IsInRole(System.Security.Principal.WindowsBuiltInRole.Administrator);
                return isAdmin;
            }
            catch (Exception ex)
            {
                SnTrace.WriteLine(ex.Message);
                // Any failure while building the principal or checking the role is traced and
                // treated as not admin.
                return false;
            }
        }
    }
}
