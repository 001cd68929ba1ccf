//Analysis

using OverlapChannelTypeCode = Solletra.IncuCyte.Models.Domain.Analysis.AlysChannelTypes.OverlapChannelTypeCode;
using ColorAlysChannelTypeCode = Solletra.IncuCyte.Models.Domain.Analysis.AlysChannelTypes.ColorAlysChannelTypeCode;
using ColorChannelTypeCode = Solletra.IncuCyte.Models.Domain.Images.ColorImages.ChannelTypes.ColorChannelTypeCode;

namespace Solletra.IncuCyte.Models.Data.EntityFramework
{
    /// <summary>
    /// Exposes fixed channel codes as protected read-only properties, so subclasses can use them
    /// without referring to the enum types themselves.
    /// </summary>
    public class IncuCyteDbEntityBase
    {
        #region ColorAlysChannelTypeCodes

        /// <summary>
        /// The three image color channels, C1 to C3.
        /// </summary>
        protected ColorChannelTypeCode ColorChannelTypeC1
        { get { return ColorChannelTypeCode.C1; } }

        protected ColorChannelTypeCode ColorChannelTypeC2
        { get { return ColorChannelTypeCode.C2; } }

        protected ColorChannelTypeCode ColorChannelTypeC3
        { get { return ColorChannelTypeCode.C3; } }

        /// <summary>
        /// Analysis channel codes for the same three colors, taken from a separate enum than the
        /// image channel codes above.
        /// </summary>
        protected ColorAlysChannelTypeCode ColorAlysChannelTypeC1
        { get { return ColorAlysChannelTypeCode.C1; } }

        protected ColorAlysChannelTypeCode ColorAlysChannelTypeC2
        { get { return ColorAlysChannelTypeCode.C2; } }

        protected ColorAlysChannelTypeCode ColorAlysChannelTypeC3
        { get { return ColorAlysChannelTypeCode.C3; } }

        /// <summary>
        /// Overlap codes for each pair of channels and for all three together.
        /// </summary>
        protected OverlapChannelTypeCode ColorAlysChannelTypeOl12
        { get { return OverlapChannelTypeCode.Overlap12; } }

        protected OverlapChannelTypeCode ColorAlysChannelTypeOl13
        { get { return OverlapChannelTypeCode.Overlap13; } }

        protected OverlapChannelTypeCode ColorAlysChannelTypeOl23
        { get { return OverlapChannelTypeCode.Overlap23; } }

        protected OverlapChannelTypeCode ColorAlysChannelTypeOl123
        { get { return OverlapChannelTypeCode.Overlap123; } }

        #endregion
    }
}
