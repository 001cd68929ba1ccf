/*
 * Holds three scan color channels, each paired with a flag saying whether it was collected, a
 * two-color flag, and sequences of every color channel and of only the collected ones.
 */
using Solletra.IncuCyte.Models.Domain.Scans.Channels;
using System.Collections.Generic;

namespace Solletra.IncuCyte.Models.Domain.Scans
{
    public interface IScanColorImageChannelSet
    {
        ScanColorImageChannel Color1 { get; }
        bool Color1Collected { get; }

        ScanColorImageChannel Color2 { get; }
        bool Color2Collected { get; }

        ScanColorImageChannel Color3 { get; }
        bool Color3Collected { get; }

        bool Collects2Colors { get; }

        IEnumerable<ScanColorImageChannel> All { get; }
        IEnumerable<ScanColorImageChannel> Collected { get; }
    }
}
