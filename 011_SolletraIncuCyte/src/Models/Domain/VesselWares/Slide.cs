using System;
using System.Drawing.Drawing2D;
using Solletra.IncuCyte.Models.Domain.Vessels;

namespace Solletra.IncuCyte.Models.Domain.VesselWares
{
    /// <summary>
    /// Generic class for descriptions of a slide vessel type.
    /// </summary>
    public class Slide : WellVesselType
    {
        #region Public Constructors
                
        /// <summary>
        /// initializes vessel type
        /// </summary>
        public Slide(VesselTypeState state)
            : base(state)
        {
            // Rejects a state of any other category, so a Slide is never built from mismatched
            // data.
            if (state.TypeCode != VesselTypeCategoryCode.Slide)
                throw new VesselWareException("Constructor expected TypeCode 'Slide' but got '{0}'", state.TypeCode);
        }
        #endregion
        
        /// <summary>
        /// Always <see cref="VesselTypeCategoryCode.Slide"/>.
        /// </summary>
        public override VesselTypeCategoryCode TypeCode
        {
            get { return VesselTypeCategoryCode.Slide; }
        }
    }
}
