/*
 * Flat, settable summary of a proc def for searching and listing. It holds strings, flags and
 * codes that are copied from a ProcDef, passed to the full constructor, or set through the
 * property setters after the empty constructor.
 */
using System;
using Solletra.IncuCyte.Models.Domain.Jobs;

namespace Solletra.IncuCyte.Models.Domain.Analysis.ProcDefs
{
    public class SearchProcDef
    {
        public SearchProcDef()
        {
        }
        /// <summary>
        /// Reads the ProcDef's members once at construction. Magnification is kept as its ToString
        /// text and the user is reduced to a name and an ID, so later changes to the ProcDef do not
        /// show up here.
        /// </summary>
        public SearchProcDef(ProcDef pd) :
            this(pd.Name, pd.Magnification.ToString(), pd.JobType.TypeCode, pd.Cube.Name, pd.ID.Value, pd.User.UserName,
                pd.User.ID, pd.AnalyzesColor1, pd.AnalyzesColor2, pd.AnalyzesColor3, pd.AnalyzesPhase, pd.ProcDefUsageType, pd.ReadOnly, pd.LastModified)
        {
        }
        public SearchProcDef(string aName, string aMag, JobTypeCode ajobType, string aCube, int id,
            string aCreator, int aCreatorId, bool aColor1On, bool aColor2On, bool aColor3On, bool aPhaseOn, ProcDefUsageTypeCode aProcDefUsageType, bool aReadOnly, DateTime aLastModified)
        {
            Name = aName;
            Magnification = aMag;
            JobType = ajobType;
            Cube = aCube;
            ID = id;
            Color1On = aColor1On;
            Color2On = aColor2On;
            Color3On = aColor3On;
            PhaseOn = aPhaseOn;
            Creator = aCreator;
            CreatorID = aCreatorId;
            ProcDefUsageType = aProcDefUsageType;
            ReadOnly = aReadOnly;
            LastModified = aLastModified;
        }

        public string Name { get; set; }
        public string Magnification { get; set; }
        public JobTypeCode JobType { get; set; }

        public string Cube { get; set; }
        public int ID { get; set; }
        public string Creator { get; set; }
        public bool Color1On { get; set; }
        public bool Color2On { get; set; }
        public bool Color3On { get; set; }
        public bool PhaseOn { get; set; }
        public int CreatorID { get; set; }
        public ProcDefUsageTypeCode ProcDefUsageType { get; set; }
        public bool ReadOnly { get; set; }
        public DateTime LastModified { get; set; }

        /// <summary>
        /// Gives a short label: for ID 7 and name Scan the text is ID=7, then the job type's text,
        /// then Scan, joined by spaces. All other properties are left out.
        /// </summary>
        public override string ToString()
        {
            return string.Format("ID={0} {1} {2}", ID, JobType, Name);
        }
    }
}
