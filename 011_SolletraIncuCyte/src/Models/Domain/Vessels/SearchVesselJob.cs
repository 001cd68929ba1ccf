/*
 * Extends SearchVessel with a list of search jobs for the vessel. Every constructor only forwards
 * to the base, so Jobs stays null until assigned.
 */
using Solletra.IncuCyte.Models.Domain.Acquisition;
using Solletra.IncuCyte.Models.Domain.Images;
using Solletra.IncuCyte.Models.Domain.Images.Channels.Ons;
using Solletra.IncuCyte.Models.Domain.Images.ColorImages.Unmixing;
using Solletra.IncuCyte.Models.Domain.Jobs;
using Solletra.IncuCyte.Models.Domain.Scans;
using System;
using System.Collections.Generic;

namespace Solletra.IncuCyte.Models.Domain.Vessels
{
    public class SearchVesselJob : SearchVessel
    {
        public SearchVesselJob()
        {
        }

        /// <summary>
        /// NOTE: Contract property
        /// </summary>
        public List<SearchJob> Jobs { get; set; }

        /// <summary>
        /// Arguments go to the base constructor in the same order and unchanged; nothing is
        /// validated here.
        /// </summary>
        public SearchVesselJob(
            int aVesselID,
            int aVesselTypeId,
            string aVesselTypeName,
            ImageChannelOnStateSet channels,
            bool aWideMode,
            VesselUnmixPairState[] colorUnmixes,
            DateTime? aFirstScanDateTime,
            DateTime? aLastScanDateTime,
            VesselDocumentationState aVD,
            AcquisitionTypeCode aAcqTypeCode, 
            string aColor1Name,
            string aColor2Name,
            string aColor3Name, 
            string aMag,
            string aCube,
            ImageSize imageSize,
            string scanTypeDisplayableText
            )
            : base(aVesselID, aVesselTypeId, aVesselTypeName, channels, 
                  aWideMode, colorUnmixes, aFirstScanDateTime, aLastScanDateTime, aVD, 
                  aAcqTypeCode, aColor1Name, aColor2Name, aColor3Name, aMag, aCube, imageSize, scanTypeDisplayableText)
        {
        }

        /// <summary>
        /// Copies vessel data from another ISearchVessel through the base class; Jobs is not taken
        /// from the source.
        /// </summary>
        public SearchVesselJob(ISearchVessel sv)
            : base(sv)
        {
        }
    }
}
