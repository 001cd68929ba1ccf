namespace Solletra.IncuCyte.Models.Domain.Jobs {
    using System;
    using JetBrains.Annotations;
    using System.Collections.Generic;
    using Vessels;

    /// <summary>Job scope state. </summary>
    public class JobScopeState {
        /// <summary>Time scope state. </summary>
        public JobTimeScopeState TimeScope;

        /// <summary>Space scope state. </summary>
        [CanBeNull]
        public List<SwellState> SpaceScope;
    }

    /// <summary>Job time scope state. </summary>
    public class JobTimeScopeState {
        /// <summary>Times to scan. </summary>
        public List<DateTime> ScanTimes;

        /// <summary>Is open ended?</summary>
        public bool IsOpenEnded;
    }
}
