/*
 * Turns a command-line argument array into an AlysJobProcessorArgs by consuming it from the front.
 * Parse traces every argument, copies the array into a list, and calls RemoveTo repeatedly. Each
 * call reads the leading switch and hands off to a per-switch helper. The helper removes the
 * switch and, for valued switches, its value, then writes the parsed field into the shared results
 * object. Parsing stops at the first failure, which is recorded in results.Error, and
 * results.Complete() is called before returning. Switches may come in any order, and a repeated
 * switch overwrites the earlier value.
 */
using System;
using System.Collections.Generic;
using System.Diagnostics.CodeAnalysis;
using System.Linq;

namespace Solletra.IncuCyte.Models.Domain.Jobs.Processing
{
    [SuppressMessage("Microsoft.StyleCop.CSharp.SpacingRules", "SA1027:TabsMustNotBeUsed", Justification = "Reviewed. Suppression is OK here for retrieved source code.")]
    [SuppressMessage("Microsoft.StyleCop.CSharp.ReadabilityRules", "SA1101:PrefixLocalCallsWithThis", Justification = "Reviewed. Suppression is OK here.")]
    public class AlysJobProcessorArgsParser
    {
        /// <summary>
        /// Returns the results even when Error is set. Fields from switches before the failing one
        /// keep their values, so callers must check Error before using them.
        /// </summary>
        public AlysJobProcessorArgs Parse(string[] args)
        {
            SnTrace.WriteLine("");
            if (args != null)
            {
                SnTrace.WriteLine("AlysJobProcessorArgsParser.Parse: args begin: args.Length={0}", args.Length);
            }
            else
            {
                SnTrace.WriteLine("AlysJobProcessorArgsParser.Parse: begin: null args");
            }
            foreach (var arg in args)
            {
                SnTrace.WriteLine(arg);
            }
            SnTrace.WriteLine("AlysJobProcessorArgsParser.Parse: end");
            SnTrace.WriteLine("");

            var results = new AlysJobProcessorArgs();
            // Works on a copy, so the caller's array is left intact while tokens are removed.
            var processableArgs = new List<string>(args);
            // Each pass removes at least one token or sets Error, so the loop ends. For example,
            // ["--jobid","7","--alwaysclose"] takes two passes: the first sets JobID to 7 and
            // leaves ["--alwaysclose"], and the second sets AlwaysClose and empties the list.
            while (processableArgs.Count > 0 && results.Error == null)
            {
                RemoveTo(processableArgs, results);
            }
            results.Complete();
            return results;
        }

        private void RemoveTo(List<string> args, AlysJobProcessorArgs results)
        {
            // Only the switch is lowercased, so "--JobID" matches, but the values that follow keep
            // their case.
            switch (args.First().ToLower())
            {
                case "--sessiondescriptor":
                    RemoveSessionDescriptorTo(args, results);
                    if (results.Error != null) return;
                    break;

                case "--jobtype":
                    RemoveJobTypeCodeIdTo(args, results);
                    if (results.Error != null) return;
                    break;

                case "--jobid":
                    RemoveJobIdTo(args, results);
                    if (results.Error != null) return;
                    break;

                case "--jobprocessorid":
                    RemoveJobProcessorIdTo(args, results);
                    if (results.Error != null) return;
                    break;

                case "--ippthreadcount":
                    RemoveIppThreadCountTo(args, results);
                    if (results.Error != null) return;
                    break;

                case "--mklthreadcount":
                    RemoveMklThreadCountTo(args, results);
                    if (results.Error != null) return;
                    break;

                case "--ompthreadcount":
                    RemoveOmpThreadCountTo(args, results);
                    if (results.Error != null) return;
                    break;

                case "--reducedpriority":
                    RemoveReducedPriorityTo(args, results);
                    if (results.Error != null) return;
                    break;

                case "--alwaysclose":
                    RemoveAlwaysCloseTo(args, results);
                    if (results.Error != null) return;
                    break;

                case "--remainingtaskcountstopthreshold":
                    RemoveRemainingTaskCountStopThresholdTo(args, results);
                    if (results.Error != null) return;
                    break;

                case "--taskidsfile":
                    RemoveJobTaskIdsFileNameTo(args, results);
                    if (results.Error != null) return;
                    break;

                case "--forcetasktimeout":
                    RemoveForceTaskTimeoutTo(args, results);
                    if (results.Error != null) return;
                    break;

                // An unknown token is not removed, including a value with no switch before it,
                // such as a stray "5". The Error it sets stops the Parse loop.
                default:
                    results.Error = "Unexpected command switch '{0}'.".FormatSafe(args.First());
                    break;
            }
        }

        private void RemoveRemainingTaskCountStopThresholdTo(List<string> args, AlysJobProcessorArgs results)
        {
            SetValue(args,
                () => { results.RemainingTaskCountStopThreshold = int.Parse(args[0]); },
                () => { results.Error = "Error parsing RemainingTaskCountStopThreshold"; });
        }

        /// <summary>
        /// Shared shape of a valued switch: drop the switch, let setValue read the value now at
        /// args[0], then drop the value. Any exception becomes the caller's error text: a missing
        /// value (args[0] out of range), or a FormatException or OverflowException from the setter.
        /// The value then stays in the list, but the Error ends the loop.
        /// </summary>
        private void SetValue(List<string> args, Action setValue, Action setErrorText)
        {
            try
            {
                args.RemoveAt(0);
                setValue();
                args.RemoveAt(0);
            }
            catch
            {
                setErrorText();
            }
        }

        /// <summary>
        /// Uses the same remove, read, remove steps as SetValue, written inline, as do the other
        /// valued switches below. int.Parse accepts a leading sign, so negative counts are not
        /// rejected here.
        /// </summary>
        private void RemoveIppThreadCountTo(List<string> args, AlysJobProcessorArgs results)
        {
            try
            {
                args.RemoveAt(0);
                results.IppThreadCount = int.Parse(args[0]);
                args.RemoveAt(0);
            }
            catch
            {
                results.Error = "Error parsing IppThreadCount";
            }
        }

        private void RemoveMklThreadCountTo(List<string> args, AlysJobProcessorArgs results)
        {
            try
            {
                args.RemoveAt(0);
                results.MklThreadCount = int.Parse(args[0]);
                args.RemoveAt(0);
            }
            catch
            {
                results.Error = "Error parsing MklThreadCount";
            }
        }

        private void RemoveOmpThreadCountTo(List<string> args, AlysJobProcessorArgs results)
        {
            try
            {
                args.RemoveAt(0);
                results.OmpThreadCount = int.Parse(args[0]);
                args.RemoveAt(0);
            }
            catch
            {
                results.Error = "Error parsing OmpThreadCount";
            }
        }

        private void RemoveSessionDescriptorTo(List<string> args, AlysJobProcessorArgs results)
        {
            try
            {
                args.RemoveAt(0);
                // The value is taken verbatim, so even a following switch is accepted as the
                // descriptor. For example, ["--sessiondescriptor","--jobid","5"] stores "--jobid",
                // then fails on the stray "5".
                results.SessionDescriptor = args[0];
                args.RemoveAt(0);
            }
            catch
            {
                results.Error = "Error parsing SessionDescriptor";
            }
        }

        private void RemoveJobTypeCodeIdTo(List<string> args, AlysJobProcessorArgs results)
        {
            try
            {
                args.RemoveAt(0);
                // Without ignoreCase, Enum.Parse needs the exact casing of a JobTypeCode name. It
                // also accepts a numeric string before the result is passed to ToJobType.
                results.JobType = ((JobTypeCode)Enum.Parse(typeof(JobTypeCode), args[0])).ToJobType();
                args.RemoveAt(0);
            }
            catch
            {
                results.Error = "Error parsing Job Type";
            }
        }

        private void RemoveJobIdTo(List<string> args, AlysJobProcessorArgs results)
        {
            try
            {
                args.RemoveAt(0);
                results.JobID = int.Parse(args[0]);
                args.RemoveAt(0);
            }
            catch
            {
                results.Error = "Error parsing JobID";
            }
        }

        private void RemoveJobProcessorIdTo(List<string> args, AlysJobProcessorArgs results)
        {
            try
            {
                args.RemoveAt(0);
                results.JobProcessorID = int.Parse(args[0]);
                args.RemoveAt(0);
            }
            catch
            {
                results.Error = "Error parsing JobProcessorID";
            }
        }

        /// <summary>
        /// Flag switch: only the switch token is removed, no value is read, and the flag can only
        /// be turned on.
        /// </summary>
        private void RemoveAlwaysCloseTo(List<string> args, AlysJobProcessorArgs results)
        {
            try
            {
                args.RemoveAt(0);
                results.AlwaysClose = true;
            }
            catch
            {
                results.Error = "Error parsing Always Close";
            }
        }

        private void RemoveReducedPriorityTo(List<string> args, AlysJobProcessorArgs results)
        {
            try
            {
                args.RemoveAt(0);
                results.ReducedPriority = true;
            }
            catch
            {
                results.Error = "Error parsing Reduced Priority";
            }
        }

        private void RemoveJobTaskIdsFileNameTo(List<string> args, AlysJobProcessorArgs results)
        {
            try
            {
                args.RemoveAt(0);
                // The file name is stored as given; nothing here checks that it exists.
                results.JobTaskIdsFileName = args[0];
                args.RemoveAt(0);
            }
            catch
            {
                results.Error = "Error parsing JobTaskIdsFileName";
            }
        }

        private void RemoveForceTaskTimeoutTo(List<string> args, AlysJobProcessorArgs results)
        {
            try
            {
                args.RemoveAt(0);
                results.ForceTaskTimeout = true;
            }
            catch
            {
                results.Error = "Error parsing ForceTaskTimeout";
            }
        }
    }
}
