/*
 * Copies a scan vessel's shared images into an image stack's private location. Public entry points
 * turn either an addition plus its stored stack, or a vessel ID plus optional chip state, into an
 * acquisition type, an optics cube and channel flags. The private overload hands these, together
 * with copy and existence-check callbacks, to the acquisition type's image stack type, which
 * decides what to copy. It then copies histograms. Every copy skips destinations that already
 * exist and throws RequiredImagesMissingException when a needed source is absent.
 */
using System;
using System.Linq;
using System.IO;

using Solletra.IO;
using Solletra.IncuCyte.Models.Data.EntityFramework;
using Solletra.IncuCyte.Models.Domain;
using Solletra.IncuCyte.Models.Domain.Acquisition;
using Solletra.IncuCyte.Models.Domain.Images;
using Solletra.IncuCyte.Models.Domain.Images.ColorImages;
using Solletra.IncuCyte.Models.Domain.Images.ColorImages.ChannelTypes;
using Solletra.IncuCyte.Models.Domain.Images.AcquisitionTypes.Chemotaxis;
using Solletra.IncuCyte.Models.Domain.Images.AcquisitionTypes.SSA;
using Solletra.IncuCyte.Models.Domain.Images.ScanVesselImages;
using Solletra.IncuCyte.Models.Domain.Images.ColorImages.SinglePlanes;
using Solletra.IncuCyte.Models.Domain.Jobs.ProcDefs.ImageStacks;
using Solletra.IncuCyte.Models.Devices.Optics;
using Cube = Solletra.IncuCyte.Models.Devices.Optics.Cube;
using ProcDefImageStack = Solletra.IncuCyte.Models.Data.EntityFramework.ProcDefImageStack;
using ProcDefImageStackChip = Solletra.IncuCyte.Models.Domain.Jobs.ProcDefs.ImageStacks.ProcDefImageStackChip;


namespace Solletra.IncuCyte.Repositories.Locals.ProcDefImageStacks
{
    public class ProcDefImageStackRepositoryHelper : LocalRepository
    {


        public ProcDefImageStackRepositoryHelper(LocalRepositorySet aRepositorySet) : base(aRepositorySet) {
        }


        #region save copy

        /// <summary>
        /// Vessel settings and chip state are read from the stored stack. Only the identifier and
        /// the presence of chip info come from the addition.
        /// </summary>
        public void SaveImageStackCopy(AddProcDefImageStack addition, ProcDefImageStack stack) {
            var srcIdentifier = new ScanVesselImageStackIdentifier(addition.Identifier);
            ProcDefImageStackChipState chipInfo = null;
            if (addition.ChipInfo != null) {
                // When the addition has chip info, the stored stack's chip must already have a
                // database ID, meaning it has been saved.
                SnAssert.IsTrue(stack.ChipInfo.ProcDefImageStackChipID > 0);
                chipInfo = IcDbTypeConverter.Convert(stack.ChipInfo);
            }
            var cube = new Cube(IcDbTypeConverter.Convert(stack.Vessel.ScanOpticsConfig.Cube));
            var acqT = stack.Vessel.AcquisitionTypeID.ToAcquisitionTypeCode();

            SaveImageStackCopy(addition.Identifier, acqT, cube,
                                stack.Vessel.Color1On, stack.Vessel.Color2On, stack.Vessel.Color3On, stack.Vessel.PhaseOn, stack.Vessel.AdherentCellByCell, chipInfo);
        }





        /// <summary>
        /// Looks up the vessel through the table wrap to get its acquisition type, cube and channel
        /// flags. A null chip means an unchipped copy.
        /// </summary>
        public void SaveImageStackCopy(ScanVesselImageStackIdentifierState id, 
                                        ProcDefImageStackChipState chip)
        {
            var srcVessel = RepositorySet.Vessels.TableWrap.GetVessel(id.VesselID);
            var acqT = srcVessel.AcquisitionTypeID.ToAcquisitionTypeCode();
            var cube = new Cube(IcDbTypeConverter.Convert(srcVessel.ScanOpticsConfig.Cube));

            SaveImageStackCopy(id, acqT, cube, 
                                srcVessel.Color1On, srcVessel.Color2On, srcVessel.Color3On, srcVessel.PhaseOn, srcVessel.AdherentCellByCell, chip);
        }

        private void SaveImageStackCopy(ScanVesselImageStackIdentifierState id,
                                        AcquisitionTypeCode acqT,
                                        Cube c,
                                        bool hasC1, bool hasC2, bool hasC3, bool hasPh, bool hasAdherent,
                                        ProcDefImageStackChipState chip)
        {
            var acq = acqT.ToAcquisitionType();
            
            // The image stack type receives the channel flags plus the copy and check methods
            // below as callbacks, so which images get copied depends on the acquisition type.
            acq.GetImageStackTypeProper()
                .SaveImageStackCopy(id, hasC1, hasC2, hasC3, hasPh, hasAdherent, chip, acqT.ToAcquisitionType(), c, 
                                    CopyImageStack, CopyAdherentSeedImage, CopyImageStackChemoPhaseInitialMasks, CopySsaMovieAndRangeImages, CheckSourceFileExists);

            // Histograms are copied after the images, whatever the acquisition type.
            CopyHistograms(id);
        }

        /// <summary>
        /// Copies every top-level .ehf histogram from the scan vessel folder into the image stacks
        /// folder.
        /// </summary>
        public void CopyHistograms(ScanVesselImageStackIdentifierState id) {
            var srcDir = ResUriMaker.Pather.ScanVessel(id.ScanDateTime, id.VesselID);
            var destDir = ResUriMaker.Pather.ImageStacks(id.ScanDateTime, id.VesselID);
            var cpr = new FilesCopier(true);
            // If even one .ehf file is already at the destination, nothing is copied, so a partly
            // filled folder is never topped up. Directory.GetFiles throws
            // DirectoryNotFoundException if either folder is missing.
            var destHistogramExists = Directory.GetFiles(destDir.LocalPath, "*.ehf", SearchOption.TopDirectoryOnly).Any();
            if( destHistogramExists ) return;
            foreach( var srcHist in Directory.GetFiles(srcDir.LocalPath, "*.ehf", SearchOption.TopDirectoryOnly) ) {
                var fileName = Path.GetFileName(srcHist);
                var dest = Path.Combine(destDir.LocalPath, fileName);
                var src = Path.Combine(srcDir.LocalPath, fileName);
                cpr.Add(src, dest);
            }
            cpr.Copy();
        }

        /// <summary>
        /// Takes the stored file type for this image type, then builds a shared source path and a
        /// private, possibly chipped, destination path. For a chip, an image GUID is built from the
        /// controller serial number, the identifier, the image type, the file type and a chip use
        /// config, and its Value is passed on.
        /// </summary>
        public void CopyImageStack(ScanVesselImageStackIdentifier srcIdentifier, ScanVesselImageStackIdentifierState srcIdentifierState,
                                    ScanVesselImageType it, ProcDefImageStackChipState chipInfo)
        {
            var ft = RepositorySet.Images.GetScanVesselImageInfo(srcIdentifierState, it.TypeCode).FileType;
            var src = LocalFileFullName(srcIdentifier, it, ft, false);
            var dest = LocalFileFullName(srcIdentifier, it, ft, true, chipInfo);
            string chipSolletraImageGuid = null;
            if (chipInfo != null) {
                var chip = new ProcDefImageStackChip(chipInfo);
                var useConfig = new ProcDefImageUseConfig(true, chip);
                var imageGuid = new ScanVesselImageGuid(RepositorySet.AppSettings.ControllerSerialNumber, srcIdentifier, it, ft, useConfig);
                chipSolletraImageGuid = imageGuid.Value;
            }
            CopyImageStack(src, dest, it, chipInfo, chipSolletraImageGuid);
        }

        /// <summary>
        /// The adherent seed image uses its type's fixed on-disk file type, and is always copied
        /// without a chip.
        /// </summary>
        public void CopyAdherentSeedImage(ScanVesselImageStackIdentifier ident) {
            var it = new AdherentSubPopSeedImageType();
            var src = LocalFileFullName(ident, it, it.FileTypeOnDisk, false);
            var dest = LocalFileFullName(ident, it, it.FileTypeOnDisk, true);
            CopyImageStack(src, dest, it, null);
        }

        /// <summary>
        /// Both source files are checked before any copy starts, so a missing range or movie image
        /// throws before anything is written. Both checks report Color1SinglePlane as the failure
        /// type.
        /// </summary>
        public void CopySsaMovieAndRangeImages(ScanVesselImageStackIdentifier srcIdentifier, ColorChannelType ct) {
            ProcDefImageStackChip chip = null;
            var nonChipUseConfig = new ProcDefImageUseConfig(false, chip);
            var tmpSrcRangeImageUri = ResUriMaker.SSAColorRangeImage(srcIdentifier, SSAColorRangeImage.MyFileType, ct.ShortDescription, nonChipUseConfig, false);
            if( !File.Exists(tmpSrcRangeImageUri.LocalPath) ) throw new RequiredImagesMissingException { FailureTypeCode = ScanVesselImageTypeCode.Color1SinglePlane };
            var tmpSrcMovieImageUri = ResUriMaker.SsaMovieImage(srcIdentifier, SSAMovieImage.MyFileType, ct, nonChipUseConfig);
            if( !File.Exists(tmpSrcMovieImageUri.LocalPath) ) throw new RequiredImagesMissingException { FailureTypeCode = ScanVesselImageTypeCode.Color1SinglePlane };
            // The chip stays null in both configs. Only the private flag differs, so the source is
            // the shared path and the destination is the image stack's private path.
            var chipUseConfig = new ProcDefImageUseConfig(true, chip);
            var destRangeImageUri = ResUriMaker.SSAColorRangeImage(srcIdentifier, SSAColorRangeImage.MyFileType, ct.ShortDescription, chipUseConfig, false);
            var destMovieImageUri = ResUriMaker.SsaMovieImage(srcIdentifier, SSAMovieImage.MyFileType, ct, chipUseConfig);
            var copier = new FilesCopier(false);
            // Each destination is queued only if missing, so running this again copies only what
            // is absent.
            if( !File.Exists(destRangeImageUri.LocalPath) ) copier.Add(tmpSrcRangeImageUri.LocalPath, destRangeImageUri.LocalPath);
            if( !File.Exists(destMovieImageUri.LocalPath) ) copier.Add(tmpSrcMovieImageUri.LocalPath, destMovieImageUri.LocalPath);
            copier.Copy();
        }

        /// <summary>
        /// Follows the same pattern as the SSA copy. A missing top source reports ChemoPhaseTop and
        /// a missing bottom source reports ChemoPhaseBottom, and both are checked before copying.
        /// </summary>
        public void CopyImageStackChemoPhaseInitialMasks(ScanVesselImageStackIdentifier srcIdentifier) {
            ProcDefImageStackChip chip = null;
            var nonChipUseConfig = new ProcDefImageUseConfig(false, chip);
            var tmpSrcTopStrengthImageUri = ResUriMaker.ChemoPhaseTopStrengthImage(srcIdentifier, ChemoPhaseStrengthImage.MyFileType, nonChipUseConfig, false);
            if( !File.Exists(tmpSrcTopStrengthImageUri.LocalPath) ) throw new RequiredImagesMissingException { FailureTypeCode = ScanVesselImageTypeCode.ChemoPhaseTop };
            var tmpSrcBottomStrengthImageUri = ResUriMaker.ChemoPhaseBottomStrengthImage(srcIdentifier, ChemoPhaseStrengthImage.MyFileType, nonChipUseConfig, false);
            if( !File.Exists(tmpSrcBottomStrengthImageUri.LocalPath) ) throw new RequiredImagesMissingException { FailureTypeCode = ScanVesselImageTypeCode.ChemoPhaseBottom };
            var chipUseConfig = new ProcDefImageUseConfig(true, chip);
            var destTopStrengthImageUri = ResUriMaker.ChemoPhaseTopStrengthImage(srcIdentifier, ChemoPhaseStrengthImage.MyFileType, chipUseConfig, false);
            var destBottomStrengthImageUri = ResUriMaker.ChemoPhaseBottomStrengthImage(srcIdentifier, ChemoPhaseStrengthImage.MyFileType, chipUseConfig, false);
            var copier = new FilesCopier(false);
            if( !File.Exists(destTopStrengthImageUri.LocalPath) ) copier.Add(tmpSrcTopStrengthImageUri.LocalPath, destTopStrengthImageUri.LocalPath);
            if( !File.Exists(destBottomStrengthImageUri.LocalPath) ) copier.Add(tmpSrcBottomStrengthImageUri.LocalPath, destBottomStrengthImageUri.LocalPath);
            copier.Copy();
        }

        #endregion


        #region local file full names


        /// <summary>
        /// When imageStackPrivate is false, the path is the shared scan-vessel image. When it is
        /// true, the path is the stack's private copy, which depends on the chip built from
        /// chipInfo. The URI from ResUriMaker is returned as a local file path.
        /// </summary>
        public string LocalFileFullName(ScanVesselImageStackIdentifier id, ScanVesselImageType it, ImageFileTypeCode ft, bool imageStackPrivate, ProcDefImageStackChipState chipInfo = null) {
            var chip = ProcDefImageStackChip.CreateChip(chipInfo);
            var useConfig = new ProcDefImageUseConfig(imageStackPrivate, chip);
            var uri = ResUriMaker.ScanVesselImage(id, it, ft, useConfig);
            return uri.LocalPath;
        }

        /// <summary>
        /// Resolves the same source path that CopyImageStack reads from, so the image stack type
        /// can test for a source before asking for a copy.
        /// </summary>
        public bool CheckSourceFileExists(ScanVesselImageStackIdentifier srcIdentifier, ScanVesselImageStackIdentifierState srcIdentifierState,
                                        ScanVesselImageType it)
        {
            var ft = RepositorySet.Images.GetScanVesselImageInfo(srcIdentifierState, it.TypeCode).FileType;
            var src = LocalFileFullName(srcIdentifier, it, ft, false);
            return File.Exists(src);
        }

        #endregion































        /// <summary>
        /// The order of checks matters. If the destination exists, the method returns at once, even
        /// when the source is gone. Only after that does a missing source throw with this image
        /// type's code.
        /// </summary>
        public void CopyImageStack(string src, string dest, 
                                    ScanVesselImageType it, ProcDefImageStackChipState chipInfo = null, string chipSolletraImageGuid = null) 
        {
            if( File.Exists(dest) ) return;
            if( !File.Exists(src) ) throw new RequiredImagesMissingException { FailureTypeCode = it.TypeCode };
            
            // Without chip info the file is copied as is. With chip info, the storage type writes
            // a chipped image using the GUID.
            if( chipInfo == null ) {
                var copier = new FilesCopier(false);
                copier.Add(src, dest);
                copier.Copy();
            }
            else {
                // The destination folder is created here because SaveImageChip is called with a
                // path whose folder may not exist yet.
                var fi = new FileInfo(dest);
                var d = fi.Directory;
                if( !d.Exists ) d.Create();
                it.StorageType.SaveImageChip(src, dest, chipInfo, chipSolletraImageGuid);
            }
        }











    }




}
