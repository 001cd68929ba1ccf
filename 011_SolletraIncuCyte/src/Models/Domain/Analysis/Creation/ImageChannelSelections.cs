using System;
using Solletra.IncuCyte.Models.Domain.Analysis.Angiogenesis.ProcDefs;
using Solletra.IncuCyte.Models.Domain.Analysis.NeuroTrack.ProcDefs;
using Solletra.IncuCyte.Models.Domain.Images.Channels.Selections;

namespace Solletra.IncuCyte.Models.Domain.Analysis.Creation
    {
    //Once we move away from all the JobChannelSelectionMuts for our various JobTypes this can be a plain
    //constructor class. For now its here to support some intermediate code. This class becomes immutable
    public class ImageChannelSelections
        {
        /// <summary>
        /// Any of the three groups may be null; properties are set only here, so the object stays
        /// fixed after construction.
        /// </summary>
        public ImageChannelSelections(
            //every channel selection type will have basic
            BasicChannelSelections? basic,
            //angiogenesis
            AngChannelSelections? ang,
            //NT
            NtChannelSelections? nt)
            {
            Basic = basic;
            Ang = ang;
            Nt = nt;
            }

        //common core props
        public BasicChannelSelections? Basic { get; private set; }

        public AngChannelSelections? Ang { get; private set; }

        public NtChannelSelections? Nt { get; private set; }

        /// <summary>
        /// Two nulls are equal and one null is unequal; otherwise each group is compared in turn
        /// and the first difference returns false.
        /// </summary>
        public static Boolean HasEqualValues(ImageChannelSelections? a, ImageChannelSelections? b)
            {
            if (a == null && b == null)
                return true;
            // Non-short-circuit & gives the same result here since both sides are plain bools.
            if (a == null & b != null)
                return false;
            if (a != null & b == null)
                return false;

            if (!BasicChannelSelections.HaveEqualValues(a.Basic, b.Basic))
                return false;

            if (!AngChannelSelections.HaveEqualValues(a.Ang, b.Ang))
                return false;

            if (!NtChannelSelections.HaveEqualValues(a.Nt, b.Nt))
                return false;

            return true;
            }
        }
    }
