/*
 * One segmented phase object with index, pass flag, area, eccentricity, entropy and brightness. It
 * uses a filtered-placeholder convention based on a zero area, and an extension joins the ToString
 * text of several objects with commas.
 */
using System;
using System.Collections.Generic;
using System.Linq;
using System.Text;
using Solletra;

namespace Solletra.IncuCyte.Models.Domain.Jobs.SegmentPhase
{
    public class PhaseObject : IPhaseObject, IFilteredObjectPlaceholderGenerating<PhaseObject>
    {
        public PhaseObject()
        {
        }
        public PhaseObject(int aIndex, bool aPassed, float aArea, float aEccentricity, float aMeanEntropy, float aMeanBrightness)
        {
            Index = aIndex;
            Passed = aPassed;
            Area = aArea;
            Eccentricity = aEccentricity;
            MeanEntropy = aMeanEntropy;
            MeanBrightness = aMeanBrightness;
        }
        public PhaseObject(IPhaseObject o)
            : this(o.Index, o.Passed, o.Area, o.Eccentricity, o.MeanEntropy, o.MeanBrightness)
        {
        }
        public int Index { get; set; }
        public bool Passed { get; set; }
        public float Area { get; set; }
        public float Eccentricity { get; set; }
        public float MeanEntropy { get; set; }
        public float MeanBrightness { get; set; }

        /// <summary>
        /// The placeholder is a not-passed object with index 0 and every measurement set to zero.
        /// </summary>
        public PhaseObject CreateFilteredPlaceholder()
        {
            return new PhaseObject(0, false, 0f, 0f, 0f, 0f);
        }

        /// <summary>
        /// Detection relies only on Area being exactly 0, so any object whose area is zero also
        /// counts as a placeholder.
        /// </summary>
        public bool IsFilteredPlaceholder()
        {
            return this.Area == 0f;
        }
        /// <summary>
        /// Returns the same instance when it is already a PhaseObject, so changes to the result
        /// also change the input; other implementations are copied.
        /// </summary>
        public static PhaseObject ToConfluenceObjectFast(IPhaseObject obj)
        {
            return (obj as PhaseObject) ?? new PhaseObject(obj);
        }
        /// <summary>
        /// Index is left out of the text; only pass flag and measurements appear.
        /// </summary>
        public override string ToString()
        {
            return "P={0} Area={1} Ecc={2} Ent={3} Bright={4}".FormatSafe(Passed, Area, Eccentricity, MeanEntropy, MeanBrightness);
        }
    }
    public static class PhaseObjecttExtensions
    {
        /// <summary>
        /// A null or empty sequence gives an empty string; otherwise entries are joined with ", ".
        /// </summary>
        public static string Describe(this IEnumerable<PhaseObject> objects)
        {
            if (objects == null)
            {
                return "";
            }
            var  sb = new StringBuilder();
            foreach (var o in objects)
            {
                if (sb.Length > 0)
                {
                    sb.Append(", ");
                }
                sb.AppendFormat("{0}", o);
            }
            return sb.ToString();
        }
    }
}
