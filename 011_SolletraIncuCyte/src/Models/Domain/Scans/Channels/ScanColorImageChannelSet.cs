/*
 * A ColorImageChannelSet with three color slots, typed for scans. The constructors forward up to
 * three ScanColorImageChannel values to the base, and the new properties cast the base slots and
 * sequences back to ScanColorImageChannel.
 */
using System.Linq;
using System.Collections.Generic;
using System.Drawing.Imaging;
using Newtonsoft.Json;
using Solletra.IncuCyte.Models.Devices.Optics;
using Solletra.IncuCyte.Models.Domain.Images;
using Solletra.IncuCyte.Models.Domain.Images.Rules;
using Solletra.IncuCyte.Models.Domain.Images.Channels;
using Solletra.IncuCyte.Models.Domain.Images.ColorImages.ChannelTypes;
using Solletra.IncuCyte.Models.Domain.Images.ChannelTypes;

namespace Solletra.IncuCyte.Models.Domain.Scans.Channels
{
    public class ScanColorImageChannelSet : ColorImageChannelSet, IScanColorImageChannelSet
    {
        #region Constructors
        /// <summary>
        /// All three slots start null.
        /// </summary>
        public ScanColorImageChannelSet() 
            : this(null, null, null)
        {
        }

        public ScanColorImageChannelSet(ScanColorImageChannel c1, ScanColorImageChannel c2, ScanColorImageChannel c3)
            : base(c1, c2, c3)
        {
        }
        #endregion

        #region Properties

        /// <summary>
        /// Each getter casts the base slot and throws InvalidCastException if it holds a channel of
        /// another type; a null slot returns null.
        /// </summary>
        public new ScanColorImageChannel Color1 { get { return (ScanColorImageChannel)base.Color1; } private set { base.Color1 = value; } }
        public new ScanColorImageChannel Color2 { get { return (ScanColorImageChannel)base.Color2; } private set { base.Color2 = value; } }
        public new ScanColorImageChannel Color3 { get { return (ScanColorImageChannel)base.Color3; } private set { base.Color3 = value; } }

        /// <summary>
        /// All uses Cast and throws while being enumerated on any element that is not a
        /// ScanColorImageChannel, whereas Collected uses "as" and yields null for such an element.
        /// </summary>
        public new IEnumerable<ScanColorImageChannel> All { get { return base.All.Cast<ScanColorImageChannel>().Select(scic => scic); } }
        public new IEnumerable<ScanColorImageChannel> Collected { get { return base.Collected.Select(c => c as ScanColorImageChannel); } }

        #endregion
    }
}
