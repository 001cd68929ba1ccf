/*
 * Serves DeepView tile, histogram, metadata and object-info requests for a preview job from two
 * places: the acquired scan images of one ImageStack, fetched through the base DvDataFetcher, and
 * the in-memory JobTaskResult of the preview run. Source-data requests that mix both kinds of spec
 * are split, fetched separately and merged back into the caller's order. Job images are turned
 * into TIFF byte arrays once per image type and kept in per-instance concurrent dictionaries, then
 * cut into single tiles by pyramid level and tile id. Vessel-wide histograms have no preview
 * counterpart, so those requests throw.
 */
using Solletra.Drawing.Tiffs;
using Solletra.Drawing.DataBackedImages;
using Solletra.Drawing.FreeImages;
using Solletra.Drawing;
using Solletra.IncuCyte.Apis;
using Solletra.IncuCyte.Drawing.DeepView;
using Solletra.IncuCyte.Models.Domain.Analysis.Histograms;
using Solletra.IncuCyte.Models.Domain.Jobs.ImageTypes;
using Solletra.IncuCyte.Models.Domain.Images.DeepView;
using Solletra.IncuCyte.Models.Domain.Images;
using Solletra.IncuCyte.Models.Domain.Vessels;
using System;
using System.Collections.Concurrent;
using System.Collections.Generic;
using System.Linq;
using System.Threading.Tasks;
using Microsoft.VisualBasic;
using Solletra.IncuCyte.Models.Domain.Analysis.SSA.SegmentColor;
using Solletra.IncuCyte.Models.Domain.Analysis.SSA.Tasks;

namespace Solletra.IncuCyte.Models.Domain.Jobs.Previewing
{
    public class PreviewDvDataFetcher : DvDataFetcher
    {
        /// <summary>
        /// This override always returns true, with no condition.
        /// </summary>
        public override bool FetchesPreProcHistogramsFromResult => true;

        /// <summary>
        /// Supplies the vessel id, scan time and stack identifier for every request, whatever the
        /// caller's spec held.
        /// </summary>
        private ImageStack _stack;
        /// <summary>
        /// Holds the preview run's output that all job-image, histogram and object lookups read
        /// from.
        /// </summary>
        private JobTaskResult _result;
        private PreviewJob _job;
        private IPreviewHistogramAggregator _aggregator;

        /// <summary>
        /// This dictionary, _ratioImageData and _preProcData are passed to every GetDataFromResult
        /// call from both source-fetch methods, so phase and color requests share the same
        /// instances.
        /// </summary>
        private ConcurrentDictionary<JobImageType, byte[]> _oqcCorrectedData =
            new ConcurrentDictionary<JobImageType, byte[]>();

        private ConcurrentDictionary<JobImageType, byte[]> _ratioImageData =
            new ConcurrentDictionary<JobImageType, byte[]>();

        private ConcurrentDictionary<JobImageType, byte[]> _preProcData = new ConcurrentDictionary<JobImageType, byte[]>();

        /// <summary>
        /// Caches of compiled TIFF bytes per image type for background, label and mask requests; an
        /// entry lives as long as this fetcher.
        /// </summary>
        private ConcurrentDictionary<JobImageType, byte[]> _backgroundData =
            new ConcurrentDictionary<JobImageType, byte[]>();

        private ConcurrentDictionary<JobImageType, byte[]> _labeledData = new ConcurrentDictionary<JobImageType, byte[]>();
        private ConcurrentDictionary<JobImageType, byte[]> _maskData = new ConcurrentDictionary<JobImageType, byte[]>();

        public PreviewDvDataFetcher(IDvImageProviderApi api, ImageStack stack, JobTaskResult result, PreviewJob job, IPreviewHistogramAggregator aggregator) : base(api)
        {
            _stack = stack;
            _result = result;
            _job = job;
            _aggregator = aggregator;
        }


        public override Task<List<ILockingImage8uC1Data>> FetchPhaseSourceData(List<DvImageRequestSpec> dataSpecs)
        {
            // Acquired specs are redirected to this stack at index 0, whatever identifier they
            // carried.
            ImageStackIdentifier srcIdent =
                new ImageStackIdentifier(new ScanVesselImageStackIdentifier(_stack.Identifier), 0);

            List<DvImageRequestSpec> acqSpecs =
                dataSpecs.Where(d => d is DvScanVesselImageRequestSpec).ToList();

            List<ILockingImage8uC1Data> acqResult = new List<ILockingImage8uC1Data>();
            if (acqSpecs.Any())
            {
                foreach (DvImageRequestSpec spec in acqSpecs)
                {
                    // The caller's spec objects are changed in place, so after the call they point
                    // at this stack.
                    spec.Identifier = new ImageStackIdentifierState(srcIdent);
                }

                // Blocks the calling thread until the base fetch completes, so acqResult is filled
                // before the merge below.
                Task.Run(async () => { acqResult = await base.FetchPhaseSourceData(acqSpecs); }).Wait();
            }

            // Lazy query: Any, the foreach and ElementAt below each re-run this filter over
            // dataSpecs.
            IEnumerable<DvJobImageRequestSpec> jobSpecs = dataSpecs.Where(d => d is DvJobImageRequestSpec)
                .Select(d => d as DvJobImageRequestSpec);
            List<ILockingImage8uC1Data> jobResult = new List<ILockingImage8uC1Data>();
            if (jobSpecs.Any())
            {
                foreach (DvJobImageRequestSpec spec in jobSpecs)
                {
                    JobImageType type = spec.ImageTypeCode.ToJobImageType();
                    type.GetDataFromResult(_result, _job.JobType, _job.ProcDef, _preProcData,
                        _ratioImageData, _oqcCorrectedData, out byte[] data);

                    // A missing job image becomes a null slot, which keeps jobResult aligned
                    // one-to-one with jobSpecs.
                    if (data == null)
                    {
                        jobResult.Add(null);
                        continue;
                    }

                    short pyrLvl = (short)spec.PyramidLevel;
                    // Cuts the requested tile out of the full TIFF at 8 bits per sample to match
                    // the 8-bit phase image type.
                    LockingByteArrayImageData td = TiffTileReader.GetTiffTileRawData(data, spec.TileId, pyrLvl, 8);
                    jobResult.Add(td.Create8uC1());
                }
            }

            // Puts each sub-result back at its spec's position; e.g. specs [job A, acq B, job C]
            // give acqResult [b] and jobResult [a, c], so b goes to index 1, a to 0 and c to 2.
            List<ILockingImage8uC1Data> result =
                (Enumerable.Repeat((ILockingImage8uC1Data)null, acqResult.Count + jobResult.Count)).ToList();

            for (int i = 0; i < acqResult.Count; i++)
            {
                DvImageRequestSpec origin = acqSpecs.ElementAt(i);
                int origIndex = dataSpecs.IndexOf(origin);
                result[origIndex] = acqResult[i];
            }

            for (int i = 0; i < jobResult.Count; i++)
            {
                DvJobImageRequestSpec origin = jobSpecs.ElementAt(i);
                int origIndex = dataSpecs.IndexOf(origin);
                result[origIndex] = jobResult[i];
            }

            // The result is already complete here, and the task only wraps it.
            return Task.Run(() => result);
        }

        /// <summary>
        /// Same split, fetch and merge as FetchPhaseSourceData, but for 16-bit color data.
        /// </summary>
        public override Task<List<ILockingImage16uC1Data>> FetchColorSourceData(List<DvImageRequestSpec> dataSpecs)
        {
            ImageStackIdentifier srcIdent =
                new ImageStackIdentifier(new ScanVesselImageStackIdentifier(_stack.Identifier), 0);

            List<DvImageRequestSpec> acqSpecs =
                dataSpecs.Where(d => d is DvScanVesselImageRequestSpec).ToList();

            List<ILockingImage16uC1Data> acqResult = new List<ILockingImage16uC1Data>();
            if (acqSpecs.Any())
            {
                foreach (DvImageRequestSpec spec in acqSpecs)
                {
                    spec.Identifier = new ImageStackIdentifierState(srcIdent);
                }

                Task.Run(async () => { acqResult = await base.FetchColorSourceData(acqSpecs); }).Wait();
            }

            IEnumerable<DvJobImageRequestSpec> jobSpecs = dataSpecs.Where(d => d is DvJobImageRequestSpec)
                .Select(d => d as DvJobImageRequestSpec);
            List<ILockingImage16uC1Data> jobResult = new List<ILockingImage16uC1Data>();
            if (jobSpecs.Any())
            {
                foreach (DvJobImageRequestSpec spec in jobSpecs)
                {
                    JobImageType type = spec.ImageTypeCode.ToJobImageType();
                    type.GetDataFromResult(_result, _job.JobType, _job.ProcDef, _preProcData,
                        _ratioImageData, _oqcCorrectedData, out byte[] data);
                    if (data == null)
                    {
                        jobResult.Add(null);
                        continue;
                    }

                    short pyrLvl = (short)spec.PyramidLevel;
                    // No bit depth is passed here, so the reader's default is used before building
                    // 16-bit data.
                    LockingByteArrayImageData td = TiffTileReader.GetTiffTileRawData(data, spec.TileId, pyrLvl);
                    jobResult.Add(td.Create16uC1());
                }
            }

            List<ILockingImage16uC1Data> result =
                (Enumerable.Repeat((ILockingImage16uC1Data)null, acqResult.Count + jobResult.Count)).ToList();

            for (int i = 0; i < acqResult.Count; i++)
            {
                DvImageRequestSpec origin = acqSpecs.ElementAt(i);
                int origIndex = dataSpecs.IndexOf(origin);
                result[origIndex] = acqResult[i];
            }

            for (int i = 0; i < jobResult.Count; i++)
            {
                DvJobImageRequestSpec origin = jobSpecs.ElementAt(i);
                int origIndex = dataSpecs.IndexOf(origin);
                result[origIndex] = jobResult[i];
            }

            return Task.Run(() => result);
        }

        public override Task<DvColorMetadata> FetchColorMetaData(DvColorMetaDataRequestSpec spec,
            IDvColorImageImageType imgType)
        {
            // Keeps the caller's channel and image type but takes scan time and vessel from this
            // stack, then lets the image type decide how to read the metadata from the result.
            DvColorMetaDataRequestSpec validSpec = new DvColorMetaDataRequestSpec()
            {
                ChannelID = spec.ChannelID,
                ImageTypeCode = spec.ImageTypeCode,
                ScanDateTime = new ScanDateTimeState(_stack.Identifier.ScanDateTime),
                VesselID = _stack.Identifier.VesselID
            };

            return imgType.FetchColorMetaData(this, validSpec, _result);
        }

        public override Task<LockingByteArray> FetchSwellHistogram(DvMultiDHistogramRequestSpec spec)
        {
            // Cloned so that setting the vessel id does not change the caller's spec.
            DvMultiDHistogramRequestSpec validSpec = spec.Clone();
            validSpec.VesselID = _stack.Identifier.VesselID;
            return validSpec.FetchSwellHistogram(this, _result, _aggregator, _stack.Identifier);
        }

        public override Task<LockingByteArray> FetchVesselHistogram(DvMultiDHistogramRequestSpec spec)
        {
            // Thrown directly, not through the returned task.
            throw new UnexpectedCaseException("Vessel histograms don't exist for preview");
        }

        public override Task<DvAlysJobObjectToolTipInfo> FetchAlysJobObjectInfo(DvMaskObjectDataRequestSpec spec)
        {
            return Task.Run(() =>
            {
                // Every mask type in the request adds its details to this one tooltip object.
                DvAlysJobObjectToolTipInfo toolTipInfo = new DvAlysJobObjectToolTipInfo(spec.Identifier);
                var procDef = _job.ProcDef;
                foreach (JobImageTypeCode imgCode in spec.JobImageTypes)
                {
                    // Codes that are not analysis mask types are skipped without error.
                    if (!(imgCode.ToJobImageType() is AlysJobMaskType maskType)) continue;
                    maskType.FetchAlysPreviewObjectInfo(_result, toolTipInfo, procDef);
                }

                return toolTipInfo;
            });
        }

        public override Task<List<ILockingImage16uC1Data>> FetchColorBackgroundData(List<DvJobImageRequestSpec> specs)
        {
            return Task.Run(() =>
            {
                List<ILockingImage16uC1Data> result = new List<ILockingImage16uC1Data>();
                foreach (DvJobImageRequestSpec spec in specs)
                {
                    JobImageType type = spec.ImageTypeCode.ToJobImageType();
                    // Check-then-add: two threads that miss at the same time both compile, the
                    // first TryAdd wins, and each uses its own bytes. A null compile result is
                    // stored too, so later requests for that type get null at once.
                    if (!_backgroundData.TryGetValue(type, out byte[] data))
                    {
                        data = type.GetBackgroundDataFromResult(_result, _job.JobType, _job.ProcDef)
                            .CompileToByteArrayTiff();
                        _backgroundData.TryAdd(type, data);
                    }

                    if (data == null)
                    {
                        result.Add(null);
                        continue;
                    }

                    short pyrLvl = (short)spec.PyramidLevel;
                    // Only level 0 or level 4 and above are accepted; 1 to 3 throw.
                    if (pyrLvl > 0 && pyrLvl < 4)
                    {
                        throw new UnexpectedCaseException("Background pyramid level should never be 1 2 or 3");
                    }

                    // Levels from 4 up map down by three, e.g. 4 → 1 and 6 → 3; level 0 stays 0.
                    if (pyrLvl >= 4) pyrLvl -= 3;
                    LockingByteArrayImageData td =
                        TiffTileReader.GetTiffTileRawData(data, spec.TileId, pyrLvl);
                    result.Add(td.Create16uC1());
                }

                return result;
            });
        }

        /// <summary>
        /// Tiles of the label images from the result, read at 32 bits per sample and cached per
        /// image type like the background data.
        /// </summary>
        public override Task<List<ILockingImage32uC1Data>> FetchLabeledSourceData(List<DvJobImageRequestSpec> dataSpecs)
        {
            return Task.Run(() =>
            {
                List<ILockingImage32uC1Data> result = new List<ILockingImage32uC1Data>();
                foreach (DvJobImageRequestSpec spec in dataSpecs)
                {
                    JobImageType type = spec.ImageTypeCode.ToJobImageType();
                    if (!_labeledData.TryGetValue(type, out byte[] data))
                    {
                        // Unlike background data, labels are read from the result alone, with no
                        // job type or process definition.
                        data = type.GetLabelsSourceDataFromResult(_result)
                            .CompileToByteArrayTiff();
                        _labeledData.TryAdd(type, data);
                    }

                    if (data == null)
                    {
                        result.Add(null);
                        continue;
                    }

                    LockingByteArrayImageData td =
                        TiffTileReader.GetTiffTileRawData(data, spec.TileId, (short)spec.PyramidLevel, 32);
                    result.Add(td.Create32uC1());
                }

                return result;
            });
        }

        /// <summary>
        /// Tiles of the mask images from the result, read at 8 bits per sample and cached per image
        /// type.
        /// </summary>
        public override Task<List<ILockingImage8uC1Data>> FetchMaskSourceData(List<DvJobImageRequestSpec> specs)
        {
            return Task.Run(() =>
            {
                List<ILockingImage8uC1Data> result = new List<ILockingImage8uC1Data>();
                foreach (DvJobImageRequestSpec spec in specs)
                {
                    JobImageType type = spec.ImageTypeCode.ToJobImageType();
                    if (!_maskData.TryGetValue(type, out byte[] data))
                    {
                        data = type.GetMaskSourceDataFromResult(_result)
                            .CompileToByteArrayTiff();
                        _maskData.TryAdd(type, data);
                    }

                    if (data == null)
                    {
                        result.Add(null);
                        continue;
                    }

                    LockingByteArrayImageData td =
                        TiffTileReader.GetTiffTileRawData(data, spec.TileId, (short)spec.PyramidLevel, 8);
                    result.Add(td.Create8uC1());
                }

                return result;
            });
        }
        
        /// <summary>
        /// Reads the swell histogram counts for the requested image type and has the aggregator
        /// turn them into bytes for this stack.
        /// </summary>
        public override Task<LockingByteArray> FetchSwellHistogram(DvBsHistogramRequestSpec spec)
        {
            return Task.Run(() =>
            {
                List<uint> swStats = spec.ImageTypeCode.ToJobImageType()
                    .GetBsSwellHistogramFromResult(_result, _job.JobType, _job.ProcDef);
                // No counts gives a task result of null, not an exception.
                if (swStats == null)
                {
                    return null;
                }

                return new LockingByteArray(_aggregator.AggregatePreviewHistogramData(swStats, _stack.Identifier));
            });
        }

        public override Task<LockingByteArray> FetchVesselHistogram(DvBsHistogramRequestSpec spec)
        {
            // Like the multi-dimensional overload, this throws directly instead of returning a
            // faulted task.
            throw new UnexpectedCaseException("Preview does not support vessel histograms");
        }

        public override Task<SsaObject> FetchCompleteSsaObjectData(DvSsaCompleteObjectDataRequestSpec spec)
        {
            return Task.Run(() =>
            {
                // A result that is not an SSA result throws inside the task, so the error shows up
                // when the task is awaited.
                if (!(_result is SsaTaskResult ssaTaskResult))
                {
                    throw new UnexpectedCaseException("This method should not be called with other than ssa request spec");
                }

                // Looks only at the color channel's objects and returns the first whose Index
                // equals the requested id, or null if none matches.
                return ssaTaskResult.ChannelTaskResults.Color.Objects.Where(o => o.Index == spec.ObjectId)
                    .Select(o => o as SsaObject).FirstOrDefault();
            });
        }
    }
}
