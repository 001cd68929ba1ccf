/*
 * A flat summary of a stack set for search listings, made of display strings for the cube colors,
 * magnification, cube and creator, plus channel on/off flags and the stack count. It is built from
 * a ProcDefImageStackSet through the chained constructor, or set property by property after the
 * parameterless constructor.
 */
using Solletra.IncuCyte.Models.Domain.Users;
using System;
using System.Linq;

namespace Solletra.IncuCyte.Models.Domain.Jobs.ProcDefs.ImageStacks
{
    public class SearchProcDefImageStackSet : ISearchProcDefImageStackSet
    {
        public int ID { get; set; }
        public string Name { get; set; }
        public bool Phase{get;set;}
        public string Color1 { get; set; }
        public string Color2 { get; set; }
        public string Color3 { get; set; }
        public string Magnification { get; set; }
        public JobTypeCode JobType { get; set; }
        public int StackCount { get; set; }

        public bool Color1On { get; set; }
        public bool Color2On { get; set; }
        public bool Color3On { get; set; }
        public string Cube { get; set; }
        public string Creator { get; set; }
        public int CreatorID { get; set; }
        public bool AllChips { get; set; }

        public SearchProcDefImageStackSet()
        {
        }

        /// <summary>
        /// Needs a non-null Cube and User. Color names come from the cube through the job type and
        /// fall back to "N/A" when the display name is null. The On flags come from the set's
        /// required channels, so a name can appear while its flag is false.
        /// </summary>
        public SearchProcDefImageStackSet(ProcDefImageStackSet s)
            : this(
                s.ID,
                s.Name, 
                s.RequiresPhase, 
                s.JobType.GetCubeColorDisplayName(s.Cube.Colors.Color1) ?? "N/A", 
                s.JobType.GetCubeColorDisplayName(s.Cube.Colors.Color2) ?? "N/A",
                s.JobType.GetCubeColorDisplayName(s.Cube.Colors.Color3) ?? "N/A",
                s.Magnification.Description, 
                s.JobType.TypeCode, 
                s.Stacks.Count(),
                s.RequiresColor1, 
                s.RequiresColor2, 
                s.RequiresColor3,
                s.Cube.Name, s.User.UserName, s.User.ID, s.AllChips) { }

        /// <summary>
        /// Copies each argument straight into the matching property, with no checks.
        /// </summary>
        public SearchProcDefImageStackSet(
            int aID,
            string aName, 
            bool aPhase, 
            string aColor1, 
            string aColor2, 
            string aColor3, 
            string aMagnification,
            JobTypeCode aJobType,
            int stackCount, 
            bool aColor1On, 
            bool aColor2On,
            bool aColor3On,
            string aCube, 
            string aCreator,
            int aCreatorID,
            bool allChips)
        {
            ID = aID;
            Name = aName;
            Phase = aPhase;
            Color1 = aColor1;
            Color2 = aColor2;
            Color3 = aColor3;
            Magnification = aMagnification;          
            JobType = aJobType;
            StackCount = stackCount;
            Color1On = aColor1On;
            Color2On = aColor2On;
            Color3On = aColor3On;
            Cube = aCube;
            Creator = aCreator;
            CreatorID = aCreatorID;
            AllChips = allChips;
        }
    }
}
