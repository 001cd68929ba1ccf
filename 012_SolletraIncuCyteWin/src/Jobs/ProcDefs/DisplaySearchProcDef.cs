/*
 * Wraps a SearchProcDef for grid display by copying its values into settable properties. The job
 * type and usage type are turned into display strings, while their raw codes and the creator ID
 * are kept in private fields. ToSearchProcDef uses those private fields to rebuild a
 * SearchProcDef.
 */
namespace Solletra.IncuCyte.Win.Jobs.ProcDefs {
    using System;
    using Client.Models.Grids;
    using Solletra.IncuCyte.Models.Domain.Analysis.ProcDefs;
    using Solletra.IncuCyte.Models.Domain.Jobs;

    /// <summary>
    /// Represents displayable version of SearchProcDef.
    /// </summary>
    public class DisplaySearchProcDef : ISupportGridGroupingByUser {
        /// <summary>
        /// Initializes a new instance of the <see cref="DisplaySearchProcDef"/> class.
        /// </summary>
        /// <param name="procDef">Base for the display procDef.</param>
        public DisplaySearchProcDef(SearchProcDef procDef) {
            ID = procDef.ID;
            Name = procDef.Name;
            Magnification = procDef.Magnification;
            // The raw code is kept because JobType below holds only a display name, which the
            // conversion back cannot use.
            _jobTypeCode = procDef.JobType;
            JobType = procDef.JobType.ToJobType().DisplayName;
            Cube = procDef.Cube;
            Creator = procDef.Creator;
            Color1On = procDef.Color1On;
            Color2On = procDef.Color2On;
            Color3On = procDef.Color3On;
            PhaseOn = procDef.PhaseOn;
            _creatorID = procDef.CreatorID;
            _ProcDefUsageType = procDef.ProcDefUsageType;
            // Spaced display text for the grid; the enum value itself stays in _ProcDefUsageType.
            ProcDefUsageType = _ProcDefUsageType.ToString().SpaceBeforeAnyUpper();
            ReadOnly = procDef.ReadOnly;
            LastModified = procDef.LastModified;
        }

        /// <summary>
        /// Converts to a search proc def.
        /// </summary>
        public SearchProcDef ToSearchProcDef() {
            // Uses the private codes rather than the JobType and ProcDefUsageType strings, so
            // edits to those two display properties are not carried back.
            return new SearchProcDef(Name, Magnification, _jobTypeCode, Cube, ID, Creator, _creatorID, Color1On, Color2On, Color3On, PhaseOn, _ProcDefUsageType, 
                ReadOnly, LastModified);
        }

        #region Properties

        public string Name { get; set; }

        public string JobType { get; set; }
        
        public bool ReadOnly { get; set; }

        public string Creator { get; set; }

        public string Magnification { get; set; }

        public bool Color1On {get; set;}

        public bool Color2On {get; set;}

        public bool Color3On {get; set;}

        public bool PhaseOn {get; set;}

        public string Cube { get; set; }

        public string ProcDefUsageType { get; set; }

        public int ID { get; set; }

        /// <summary>
        /// Read-only alias of Creator, so changing Creator also changes UserName.
        /// </summary>
        public string UserName {
            get { return Creator; }
        }

        public DateTime LastModified { get; set; }

        #endregion

        private JobTypeCode _jobTypeCode;

        private ProcDefUsageTypeCode _ProcDefUsageType;

        private int _creatorID;
    }
}
