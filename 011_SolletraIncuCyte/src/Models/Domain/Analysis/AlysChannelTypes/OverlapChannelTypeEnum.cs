using System;
using System.Linq;
using Solletra;

namespace Solletra.IncuCyte.Models.Domain.Analysis.AlysChannelTypes
{
    public static class OverlapChannelTypeCodeExtensions
    {
        #region OverlapChannelTypeCode

        /// <summary>
        /// Compiled away outside DEBUG builds, so calls to it cost nothing in release.
        /// </summary>
        [System.Diagnostics.Conditional("DEBUG")]
        private static void TrackContainer()
        {
            
        }

        /// <summary>
        /// Cast to the object type or throws <exception cref="InvalidEnumValueException"></exception> if not valid.
        /// </summary>
        /// <param name="val">The value to cast.</param>
        public static OverlapChannelType ToOverlapChannelType(this OverlapChannelTypeCode val)
        {
            // The cast throws InvalidCastException if the channel object for this code is not an
            // OverlapChannelType.
            return (OverlapChannelType)AlysChannelTypeCodeExtensions.ToAlysChannelType(val.ToAlysChannelTypeCode());
        }

        /// <summary>
        /// Cast to the object type or throws <exception cref="InvalidEnumValueException"></exception> if not valid.
        /// </summary>
        /// <param name="val">The value to cast.</param>
        public static OverlapChannelTypeCode ToOverlapChannelTypeCode(this int val)
        {
            // Rejects integers that name no member, e.g. 0 or 5, since a plain enum cast would
            // accept them.
            if (!TypeHelper.GetAllEnumVals<OverlapChannelTypeCode>().Select(v => (int)v).ToArray().Contains(val))
            {
                throw new InvalidEnumValueException(string.Format("{0} is not a valid value.", val));
            }
            return (OverlapChannelTypeCode)val;
        }

        /// <summary>
        /// Cast to the object type or throws <exception cref="InvalidEnumValueException"></exception> if not valid.
        /// </summary>
        /// <param name="val">The value to cast.</param>
        public static OverlapChannelType ToOverlapChannelType(this int val)
        {
            return val.ToOverlapChannelTypeCode().ToOverlapChannelType();
        }

        /// <summary>
        /// Value accessor.
        /// </summary>
        /// <param name="val">The object to use.</param>
        public static int ToValue(this OverlapChannelTypeCode val)
        {
            return (int)val;
        }

        /// <summary>
        /// Gets the corresponding AlysChannelTypeCode of this code.
        /// </summary>
        /// <param name="val"></param>
        /// <returns></returns>
        public static AlysChannelTypeCode ToAlysChannelTypeCode(this OverlapChannelTypeCode val)
        {
            // Relies on the numeric values matching AlysChannelTypeCode; a mismatch maps to a
            // different channel or throws.
            return val.ToValue().ToAlysChannelTypeCode();
        }

        /// <summary>
        /// Gets the corresponding ColorAlysChannelTypeCode of this code.
        /// </summary>
        /// <param name="val"></param>
        /// <returns></returns>
        public static ColorAlysChannelTypeCode ToColorAlysChannelTypeCode(this OverlapChannelTypeCode val)
        {
            return val.ToValue().ToColorAlysChannelTypeCode();
        }

        #endregion
    }
}
