using System;
using System.Collections.Generic;
using System.Drawing;
using System.Linq;

using Solletra.Collections;
using Solletra.IncuCyte.Models.Devices.Optics;
using Solletra.IncuCyte.Models.Domain.Acquisition;
using Solletra.IncuCyte.Models.Domain.Analysis.ProcDefs;
using Solletra.IncuCyte.Models.Domain.Images.ColorImages.Unmixing;
using Solletra.IncuCyte.Models.Domain.Images.DeepView;
using Solletra.IncuCyte.Models.Domain.Jobs;
using Solletra.IO;
using Newtonsoft.Json;

namespace Solletra.IncuCyte.Models.Domain.Images
{
/// <summary>
///  Changes in this class or derived classes will require corresponding changes to DvEngineChannelConfigManagerSolo, dvProcDefChannelIndex.
///  If you make a change, search the unit tests for "...(ToDo) Test DvProcDefManagerSoloTests.TestProcDefManagerSolo.ScanVesselImageTypeChange..."
///  and add a test.
/// 
///  Also AddImageTypeIfAbsent for any added types.
/// </summary>
public abstract class ImageType : IImageType
{
    public abstract string UserPrefPrefix
    {
        get;
    }

    public abstract int ImageTypeBlenderGroupOffset0
    {
        get;
    }

    /// <summary>
    /// Blender channel slot; a type without a slot of its own takes its group's first one.
    /// </summary>
    public virtual int BlenderChannelIndex0 => ImageTypeBlenderGroupOffset0;

    /// <summary>
    /// Masks are uses in setting unmixing references.  They will not show up in UI for this function.
    /// </summary>
    public abstract bool IsMask
    {
        get;
    }

    public abstract IPrimaryImage CreatePrimaryImageForAsSavedExport(IScanVesselImageFactory factory, ScanVesselImageStackIdentifier identifier, AcquisitionType acqT, CubeColorSet colors, IEnumerable<VesselUnmixPair> unmixes, IJobImageFactory jFactory, Job job, IReadOnlyRetrySpec retrySpec);

    /// <summary>
    /// This cannot be tweaked unless you are prepared to also update HistogramStorage.cs, GetNameFromTopLevelHistDirName
    /// and HistDatastore.cs: ParentDvIsH
    /// </summary>
    public abstract string FileNameImageTypeComponent
    {
        get;
    }

    /// <summary>
    /// Normally this should just return manager.PhaseChannelConfigs or manager.FluorChannelConfigs depending on the value of IsPhase.
    /// The exception is if the type will never acquire density readings. In that case throw an exception because the result is undefined.
    /// E.g., fluorescent masks or the types that only acquire for jobs like AnnexinConfluence and MitoticIndex that always acquire density at 0th hour only.
    /// </summary>
    public abstract IDvEngineChannelConfigList GetConfigListForType(DvEngineChannelConfigManager manager);

    /// <summary>
    /// If the image type is enabled for acquisition in manager.Acq then add it and return true.  Otherwise return false.
    /// </summary>
    /// <returns>True if a channel config is added.</returns>
    public abstract bool AddImageTypeIfAbsent(DvEngineChannelConfigManager manager, AcquisitionType at);

    /// <summary>
    /// This is what the bytes look like in the file, not cached in mem
    /// </summary>
    public abstract ImageFileTypeCode FileTypeOnDisk
    {
        get;
    }

    /// <summary>
    /// This enumerates all image types including masks.  All the unit tests access this so it is the factory for exercising the class hierarchy.
    /// If a class is not enumerated here then the unit tests cannot get at it.
    /// </summary>
    public static IEnumerable<ImageType> GetAllImageTypes()
    {
        // Scan vessel types come first, then job types. Each call builds a new list.
        var result = new List<ImageType>();
        result.AddRange(ScanVesselImageType.GetAllScanVesselImageTypes());
        result.AddRange(JobImageType.GetAllJobImageTypes());
        return result;
    }

    /// <summary>
    /// Matches only the exact runtime type, so a subclass and its base are unequal. other must not
    /// be null.
    /// </summary>
    public bool EqualTypes(IImageType other)
    {
        return other.GetType().Equals(this.GetType());
    }

    /// <summary>
    /// UserPrefPrefix is a name used as a user preference key. This method validates that all values are unique but it is currently done at runtime in IncuSystemConfig IValidatable.Validate.
    /// However it may currently be disabled for XR and we need automated tests for unit tests anyway.
    /// </summary>
    public static void ValidateUniqueUserPrefPrefixes()
    {
        var imageTypes = GetAllImageTypes().ToArray();
        var allPrefixes = imageTypes.Select(it => it.UserPrefPrefix).ToList();
        var distinctPrefixes = allPrefixes.Distinct(StringComparer.OrdinalIgnoreCase).ToList(); //We are not following .NET Guidelines since we want to prevent collisions in a case-insensitive filesystems

        // Each case-insensitively distinct prefix is counted against the full list using exact
        // string equality.
        List<string> duplicatedPrefixes = distinctPrefixes.Where(p => allPrefixes.Count(p2 => p2 == p) > 1).ToList();
        List<ImageType> invalidTypes = imageTypes.Where(it => duplicatedPrefixes.Contains(it.UserPrefPrefix)).ToList();

        if (duplicatedPrefixes.Any())
        {
            // The message lists every type whose prefix was counted more than once.
            throw new IcValidationException("All ImageType UserPrefPrefix's must be unique (see: " + invalidTypes.Join(", ") + ")");
        }
    }

    /// <summary>
    /// FriendlyNames must be unique for each job type
    /// </summary>
    public static void ValidateUniqueFriendlyNamesPerJobTypesWithAcquiredImages()
    {
        IEnumerable<ScanVesselImageType> allScanVesselTypes = ScanVesselImageType.GetAllScanVesselImageTypes();

        // Jobs with only one image type are expected to have more than one FriendlyName (1 for acquired channels and masks)
        Dictionary<JobType, List<JobImageType>> jobTypes = JobImageType.GetJobImageTypesByJobType();

        // Each job type is checked on its own: all scan vessel names plus that job type's names.
        // Two job types may therefore reuse a name.
        foreach (JobType jobType in jobTypes.Keys)
        {
            List<string> duplicateNames = allScanVesselTypes.Select(i => i.FriendlyName).ToList();

            foreach (JobImageType jobImageType in jobTypes[jobType])
            {
                duplicateNames.Add(jobImageType.FriendlyName);
            }

            // Names differing only in case count as duplicates.
            string[] distinctNames = duplicateNames.Distinct(StringComparer.OrdinalIgnoreCase).ToArray(); //We are case insensitive just to be extra safe

            if (duplicateNames.Count != distinctNames.Length)
            {
                throw new IcValidationException("FriendlyName is expected to be unique for each set of acquired channels and all analysis masks of a given job type. It is not for '{0}'.", jobType );
            }
        }
    }

    /// <summary>
    /// Runs the checks in order and stops at the first IcValidationException.
    /// </summary>
    public static void Validate()
    {
        ValidateUniqueUserPrefPrefixes();
        ValidateUniqueFriendlyNamesPerJobTypesWithAcquiredImages();
        ValidateFileNameImageTypeComponent();
    }

    public static void ValidateFileNameImageTypeComponent()
    {
        foreach (var imageType in GetAllImageTypes().ToArray())
        {
            // Lowercased first, so "RES" or "Res" is rejected just like "res".
            var fileNameImageTypeComponent = imageType.FileNameImageTypeComponent.ToLower();
            if (fileNameImageTypeComponent == "res") // reserve this one
            {
                throw new IcValidationException("'res' is a reserved name and cannot be used for any ImageType FileNameImageTypeComponent but it is contained by {0}", imageType.GetType().FullName);
            }

            // An underscore would break parsing of histogram names, where it separates the
            // preceding part from this component.
            char illegalChar = '_';
            if (fileNameImageTypeComponent.Contains(illegalChar))
            {
                throw new IcValidationException(
                    "ImageType FileNameImageTypeComponent may not contain the {0} char but {1} does. It is now allowed becasue it separates the Swell-SellSite from the FileNameImageTypeComponent in Image Histogram names and it is used for parsing.",
                    illegalChar, imageType.GetType().FullName);
            }
        }
    }

    /// <summary>
    /// Has no setter, so it stays null unless a derived type overrides it. ToString then returns
    /// null too.
    /// </summary>
    public virtual string FriendlyName
    {
        get; 
    }

    public virtual string DisplayName
    {
        get;
    }

    public override string ToString()
    {
        return FriendlyName;
    }

    /// <summary>
    /// The default type has no icon.
    /// </summary>
    public virtual Image GetIcon(ProcDef pd)
    {
        return null;
    }

    public virtual bool IsExportable
    {
        get
        {
            return true;
        }
    }

    public virtual bool IsPhase { get { return false; } }
    public virtual bool IsPhaseSinglePlaneAcq { get { return false; } }
    public virtual bool IsPhaseDualPlaneAcq { get { return false; } }

    public virtual bool IsColor { get { return false; } }
    public virtual bool IsColorSinglePlaneAcq { get { return false; } }
    public virtual bool IsColorDualPlaneAcq { get { return false; } }

    public virtual bool IsAlysJobMask { get { return false; } }
    public virtual bool IsSinglePlaneAcqAlysJobMask { get { return false; } }
    public virtual bool IsDualPlaneAcqAlysJobMask { get { return false; } }

    public virtual bool IsSinglePlaneAcq { get { return false; } }
    public virtual bool IsDualPlaneAcq { get { return false; } }

    public virtual bool IsChemo
    {
        get
        {
            return false;
        }
    }

    public virtual bool IsTop
    {
        get { return false; }
    }

    public virtual bool IsBottom
    {
        get { return false; }
    }

    /// <summary>
    /// Any dual-plane type that is not IsTop gets "-B". IsBottom is not consulted.
    /// </summary>
    public string TopBottomOrNoneHistogramChar
    {
        get
        {
            if (IsDualPlaneAcq)
            {
                if (IsTop)
                {
                    return "-T";
                }
                return "-B";
            }

            return String.Empty; // single plane acq
        }
    }

    /// <summary>
    /// Types override this when a pixel needs more than one byte.
    /// </summary>
    public virtual int BytesPerPixel
    {
        get
        {
            return 1;
        }
    }

    /// <summary>
    /// This is used when we need to rescale an 8-bit image to 14 bits, we just left shift by 6 bits (no bias correction) for normal images but for
    /// phase contrast it may need to do its own thing.
    /// </summary>
    public virtual bool UseScaleAndBias
    {
        get
        {
            return false;
        }
    }
}

/// <summary>
/// ToString collects whatever derived types append. This base appends nothing, so it yields an
/// empty string.
/// </summary>
public class IncuCyteImageStackActiveIdentifier
{
    public IncuCyteImageStackActiveIdentifier()
    {
    }

    public override string ToString()
    {
        var sb = new System.Text.StringBuilder();
        this.AppendToString(sb);
        return sb.ToString();
    }

    protected virtual void AppendToString(System.Text.StringBuilder sb)
    {
    }
}
}
