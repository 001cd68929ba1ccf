/*
 * Immutable progress record handed to StepStarting handlers. The counts start at one, so the
 * second of five steps reads "2 of 5: Stopping IIS".
 */
using System;

namespace Solletra.IncuCyte.Supporting.CleanerMovers.Steps
{
    public class StepProgressInfo
    {
        public StepProgressInfo(string aFriendlyName, int aStepCount1, int aTotalStepCount1)
        {
            FriendlyName = aFriendlyName;
            StepCount1 = aStepCount1;
            TotalStepCount1 = aTotalStepCount1;
        }

        public string FriendlyName { get; private set; }
        public int StepCount1 { get; private set; }
        public int TotalStepCount1 { get; private set; }

        public string Description
        {
            get
            {
                return String.Format("{0} of {1}: {2}", StepCount1, TotalStepCount1, FriendlyName);
            }
        }
    }
}
