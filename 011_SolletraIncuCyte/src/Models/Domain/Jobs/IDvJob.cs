/*
 * A job as the processing code sees it: its ID and parent, its processing definition, its vessel
 * and the scan times it covers. It also builds the job image types, key-value mask types,
 * background-subtracted colour image types and the metric providers. ScanPattern returns the
 * pattern for one scan time, and AddScanTimeAndPattern takes a scan time together with a user scan
 * pattern.
 */
using System.Collections.Generic;
using Solletra.IncuCyte.Models.Domain.Analysis.Metrics;
using Solletra.IncuCyte.Models.Domain.Analysis.ProcDefs;
using Solletra.IncuCyte.Models.Domain.Images;
using Solletra.IncuCyte.Models.Domain.Images.ColorImages.Unmixing;
using Solletra.IncuCyte.Models.Domain.Images.DeepView;
using Solletra.IncuCyte.Models.Domain.Jobs.JobImages.Backgrounds;
using Solletra.IncuCyte.Models.Domain.Metrics;
using Solletra.IncuCyte.Models.Domain.Scans;
using Solletra.IncuCyte.Models.Domain.Vessels;
using Solletra.IncuCyte.Models.Domain.VesselWares;

namespace Solletra.IncuCyte.Models.Domain.Jobs
{
    public interface IDvJob
    {
        int ID { get; }

        int ParentID { get; }

        ProcDef ProcDef { get; }

        ScanVessel Vessel { get; }

        IEnumerable<ScanDateTime> ScanDateTimes { get; }
        JobType JobType { get; }

        IEnumerable<JobImageType> CreateJobImageTypes();

        ScanPattern ScanPattern(ScanDateTime scanDateTime);

        IEnumerable<IDvKeyValueMaskImageType> CreateKeyValMaskTypes();

        IEnumerable<ColorBackgroundImageType> CreateBsImageTypes();

        IMetricProvider CreateMetricProvider(IncuCyteUserPreferences userPrefs);

        /// <summary>
        /// Returns the number of passing objects for one job image type in one image stack.
        /// </summary>
        int GetPassingObjectCount(JobImageType type, ScanVesselImageStackIdentifier ident);

        void AddScanTimeAndPattern(ScanDateTime scanDateTime, UserScanPattern scanPattern);

        CustomMetricProvider CreateCustomMetricProvider(IncuCyteUserPreferences userPrefs);
        /// <summary>
        /// One flag for each colour channel, 1 to 3, telling whether that channel is analysed with
        /// background subtraction.
        /// </summary>
        bool AnalyzesC1WithBackSub { get; }
        bool AnalyzesC2WithBackSub { get; }
        bool AnalyzesC3WithBackSub { get; }
        bool OffersImprovedImages { get; }
        IEnumerable<VesselUnmixPair> ColorUnmixes { get; }
    }
}
