/*
 * Two abstract bases for per-channel sets keyed by analysis channel type. AlysChannelTypeSet, a
 * DisposableBase, gives subclasses short protected names that turn each AlysChannelTypeCode into
 * its channel-type instance on every read. AlysChannelTypeStateSet gives the same names as raw
 * codes for the serializable state sets. Each base has a Validate used by subclass indexers.
 * Assigning a value whose channel type differs from the key throws an IncuCyteException naming the
 * set's runtime type, the expected type and the offending one.
 */
using Solletra.IncuCyte.Models.Domain.Analysis.AlysChannelTypes;

namespace Solletra.IncuCyte.Models.Domain.Analysis.AlysChannelTypes.Sets
{
    /// <summary>
    /// The only complexity in this abstract class is needing to translate
    /// from the AlysChannelTypeCode enum set to the AlysChannelType instances
    /// used in many locales.  Once it does that, the only thing left is the
    /// validation.  We provide protected accessors here so that other
    /// classes (e.g. AlysChannelOnSet) don't need to do the translation,
    /// which would be ugly.
    /// </summary>
    public abstract class AlysChannelTypeSet: DisposableBase
    {
        #region Protected members

        #region Accessors

        /// <summary>
        /// Each accessor runs a conversion helper on every read instead of caching. The core-color
        /// helper returns CoreColorAlysChannelType directly, so no cast is needed.
        /// </summary>
        protected CoreColorAlysChannelType C1
        {
            get { return AlysChannelTypeCode.C1.ToCoreColorAlysChannelType(); }
        }

        protected CoreColorAlysChannelType C1B
        {
            get { return AlysChannelTypeCode.C1Bottom.ToCoreColorAlysChannelType(); }
        }

        protected CoreColorAlysChannelType C2
        {
            get { return AlysChannelTypeCode.C2.ToCoreColorAlysChannelType(); }
        }

        protected CoreColorAlysChannelType C2B
        {
            get { return AlysChannelTypeCode.C2Bottom.ToCoreColorAlysChannelType(); }
        }

        protected CoreColorAlysChannelType C3
        {
            get { return AlysChannelTypeCode.C3.ToCoreColorAlysChannelType(); }
        }

        protected CoreColorAlysChannelType C3B
        {
            get { return AlysChannelTypeCode.C3Bottom.ToCoreColorAlysChannelType(); }
        }

        protected PhaseAlysChannelType Ph
        {
            // The generic conversion returns the base type, so the cast throws
            // InvalidCastException if the Phase code resolves to another subclass. PhB below does
            // the same for PhaseBottom.
            get { return (PhaseAlysChannelType)AlysChannelTypeCode.Phase.ToAlysChannelType(); }
        }

        protected PhaseBottomAlysChannelType PhB
        {
            get { return (PhaseBottomAlysChannelType)AlysChannelTypeCode.PhaseBottom.ToAlysChannelType(); }
        }

        protected BrightFieldAlysChannelType Bf
        {
            // Brightfield and the whole-object and invading-cells variants all resolve to
            // BrightFieldAlysChannelType.
            get { return AlysChannelTypeCode.Brightfield.ToBrightFieldAlysChannelType(); }
        }

        protected BrightFieldAlysChannelType WoBf
        {
            get { return AlysChannelTypeCode.WholeObjectBrightfield.ToBrightFieldAlysChannelType(); }
        }

        protected BrightFieldAlysChannelType IcBf
        {
            get { return AlysChannelTypeCode.InvadingCellsBrightfield.ToBrightFieldAlysChannelType(); }
        }

        protected OverlapChannelType Ov12
        {
            // Overlap codes take two steps: AlysChannelTypeCode to OverlapChannelTypeCode, then to
            // the OverlapChannelType instance.
            get { return AlysChannelTypeCode.Overlap12.ToOverlapChannelTypeCode().ToOverlapChannelType(); }
        }

        protected OverlapChannelType Ov123
        {
            get { return AlysChannelTypeCode.Overlap123.ToOverlapChannelTypeCode().ToOverlapChannelType(); }
        }

        protected OverlapChannelType Ov13
        {
            get { return AlysChannelTypeCode.Overlap13.ToOverlapChannelTypeCode().ToOverlapChannelType(); }
        }

        protected OverlapChannelType Ov23
        {
            get { return AlysChannelTypeCode.Overlap23.ToOverlapChannelTypeCode().ToOverlapChannelType(); }
        }

        protected NtAlysChannelType PhNeurite
        {
            get { return AlysChannelTypeCode.PhaseNeurite.ToNtAlysChannelType(); }
        }

        protected NtAlysChannelType CNeurite
        {
            get { return AlysChannelTypeCode.ColorNeurite.ToNtAlysChannelType(); }
        }

        protected NtAlysChannelType NtNuc
        {
            get { return AlysChannelTypeCode.NtNucleus.ToNtAlysChannelType(); }
        }

        protected AngAlysChannelType AngTube
        {
            get { return AlysChannelTypeCode.AngTube.ToAngAlysChannelType(); }
        }

        protected AngAlysChannelType AngSkeleton
        {
            get { return AlysChannelTypeCode.AngSkeleton.ToAngAlysChannelType(); }
        }

        protected AngAlysChannelType AngNuc
        {
            get { return AlysChannelTypeCode.AngNucleus.ToAngAlysChannelType(); }
        }

        #endregion

        #region Validator

        /// <summary>
        /// Asserts the key is not null. A null source value is allowed, so callers can store or
        /// replace a null entry. The channel types are compared with Equals: a Color1 entry put
        /// under the Ph key throws, while a Phase entry under Ph passes.
        /// </summary>
        protected void Validate(AlysChannelType sourceType, AlysChannelType expectedType)
        {
            SnAssert.NotNull(expectedType);

            if (sourceType != null && !sourceType.Equals(expectedType))
            {
                throw new IncuCyteException(ExceptionMessage(sourceType, expectedType));
            }
        }

        #endregion
        #endregion

        #region Private members

        /// <summary>
        /// GetType() gives the concrete subclass, e.g. AlysChannelOnSet, so the message tells which
        /// set rejected the value.
        /// </summary>
        private string ExceptionMessage(AlysChannelType source,
            AlysChannelType expected)
        {
            return string.Format(
                "Cannot set a {0} for a {1} with a value containing a {2}", GetType(), expected, source);
        }

        #endregion
    }

    /// <summary>
    /// Unlike AlysChannelTypeSet, this base is not a DisposableBase, and its accessors need no
    /// conversion because each returns the enum member directly.
    /// </summary>
    public abstract class AlysChannelTypeStateSet
    {
        #region Protected members

        #region Accessors
        // The getters are the same as AlysChannelTypeSet, so it would be
        // possible to write a set assignment between the two types, but
        // things were tweaked so that most locales should only get
        // AlysChannelOnStateSet (the serializable version).  To keep the
        // code clean and simple, we only give StateSets access to the
        // portion of AlysChannelTypeCodes that need validation.

        protected AlysChannelTypeCode C1
        {
            get { return AlysChannelTypeCode.C1; }
        }

        protected AlysChannelTypeCode C1B
        {
            get { return AlysChannelTypeCode.C1Bottom; }
        }

        protected AlysChannelTypeCode C2
        {
            get { return AlysChannelTypeCode.C2; }
        }

        protected AlysChannelTypeCode C2B
        {
            get { return AlysChannelTypeCode.C2Bottom; }
        }

        protected AlysChannelTypeCode C3
        {
            get { return AlysChannelTypeCode.C3; }
        }

        protected AlysChannelTypeCode C3B
        {
            get { return AlysChannelTypeCode.C3Bottom; }
        }

        protected AlysChannelTypeCode Ph
        {
            get { return AlysChannelTypeCode.Phase; }
        }

        protected AlysChannelTypeCode PhB
        {
            get { return AlysChannelTypeCode.PhaseBottom; }
        }

        protected AlysChannelTypeCode Bf
        {
            get { return AlysChannelTypeCode.Brightfield; }
        }

        protected AlysChannelTypeCode WoBf
        {
            get { return AlysChannelTypeCode.WholeObjectBrightfield; }
        }

        protected AlysChannelTypeCode IcBf
        {
            get { return AlysChannelTypeCode.InvadingCellsBrightfield; }
        }

        protected AlysChannelTypeCode Ov12
        {
            get { return AlysChannelTypeCode.Overlap12; }
        }

        protected AlysChannelTypeCode Ov123
        {
            get { return AlysChannelTypeCode.Overlap123; }
        }

        protected AlysChannelTypeCode Ov13
        {
            get { return AlysChannelTypeCode.Overlap13; }
        }

        protected AlysChannelTypeCode Ov23
        {
            get { return AlysChannelTypeCode.Overlap23; }
        }

        protected AlysChannelTypeCode PhNeurite
        {
            get { return AlysChannelTypeCode.PhaseNeurite; }
        }

        protected AlysChannelTypeCode CNeurite
        {
            get { return AlysChannelTypeCode.ColorNeurite; }
        }

        protected AlysChannelTypeCode NtNuc
        {
            get { return AlysChannelTypeCode.NtNucleus; }
        }

        protected AlysChannelTypeCode AngTube
        {
            get { return AlysChannelTypeCode.AngTube; }
        }

        protected AlysChannelTypeCode AngSkeleton
        {
            get { return AlysChannelTypeCode.AngSkeleton; }
        }

        protected AlysChannelTypeCode AngNuc
        {
            get { return AlysChannelTypeCode.AngNucleus; }
        }


        #endregion

        #region Validator

        /// <summary>
        /// The expected code is a value type, so no not-null assertion is needed, and a null source
        /// skips the check. The nullable's Equals compares the held value: Phase against Phase
        /// passes, and C1 against Phase throws.
        /// </summary>
        protected void Validate(AlysChannelTypeCode? sourceType,
            AlysChannelTypeCode expectedType)
        {
            if (sourceType != null && !sourceType.Equals(expectedType))
            {
                throw new IncuCyteException(ExceptionMessage(sourceType, expectedType));
            }
        }

        #endregion
        #endregion

        #region Private members

        /// <summary>
        /// Builds the same message shape as the instance-based set, here naming enum members, e.g.
        /// "for a Phase with a value containing a C1".
        /// </summary>
        private string ExceptionMessage(AlysChannelTypeCode? source,
            AlysChannelTypeCode expected)
        {
            return string.Format(
                "Cannot set a {0} for a {1} with a value containing a {2}", GetType(), expected, source);
        }

        #endregion
    }
}
