/*
 * Stores and reads two kinds of marks on vessel images in the main database: printing marks, and
 * counting marks that belong to vessel-level mark groups. There are also template mark groups.
 * Save methods insert through InsertOnSubmit and call SubmitChanges at once, so they can return
 * the stored ID. Update and delete methods only change or queue tracked entities and call no
 * SubmitChanges, so their effect waits for a later submit of the same context. Counting marks and
 * vessel groups are soft-deleted through DeletedAt, and every counting-mark reader here filters on
 * it. Printing marks and template groups are removed with DeleteOnSubmit. Printing is gated by a
 * time estimate that must fit before the next scheduled scan, and the metrics methods count the
 * live counting marks per swell site at a given time.
 */
using Solletra.IncuCyte.Models.Data.EntityFramework;
using System;
using System.Collections.Generic;
using System.Drawing;
using System.Linq;
using VelveVo.MarkTimeEstimation;
using Solletra.IncuCyte.Models.Data.EntityFramework.TableWraps;
using Solletra.IncuCyte.Models.Domain.Images;
using PrintingMarkState = Solletra.IncuCyte.Models.Domain.Images.ImageMarking.PrintingMarkState;
using VesselImageMarkState = Solletra.IncuCyte.Models.Domain.Images.ImageMarking.VesselImageMarkState;
using PrintingMarkEstimationInfo = Solletra.IncuCyte.Models.Domain.Images.ImageMarking.PrintingMarkEstimationInfo;
using Solletra.IncuCyte.Models.Domain.Metrics.MetricTypes;
using Solletra.IncuCyte.Models.Domain.Vessels;
using Solletra.IncuCyte.Models.Domain.Metrics;
using Solletra.IncuCyte.Models.Domain.Images.Polygons;
using TemplateImageMarkGroup = Solletra.IncuCyte.Models.Domain.Images.ImageMarking.TemplateImageMarkGroup;
using VesselImageMarkGroup = Solletra.IncuCyte.Models.Domain.Images.ImageMarking.VesselImageMarkGroup;
using Solletra.IncuCyte.Models.Devices;

namespace Solletra.IncuCyte.Repositories.Locals
{
    /// <summary>
    /// Works through the context, table wraps and sibling repositories that the LocalRepository
    /// base and the LocalRepositorySet expose.
    /// </summary>
    public class ImageMarkRepository : LocalRepository
    {
        public ImageMarkRepository(LocalRepositorySet aRepository) : base(aRepository)
        {
        }

        /// <summary>
        /// Exposes the shared table wraps from IcDbTableWraps, so callers and this class use the
        /// same query helpers.
        /// </summary>
        public PrintingMarkJobsTableWrap TableWrapPrintingMarkJobs
        {
            get { return this.IcDbTableWraps.PrintingMarkJobs; }
        }
        public PrintingMarksTableWrap TableWrapPrintingMarks
        {
            get { return this.IcDbTableWraps.PrintingMarks; }
        }

        /// <summary>
        /// Returns every printing mark of the vessel, with the marks of the requested swell and
        /// site placed first. For example, if the vessel has marks with IDs 1 to 5 and marks 2 and
        /// 4 sit on the requested site, the order is 2, 4, 1, 3, 5.
        /// </summary>
        public IEnumerable<PrintingMarkState> GetPrintingMarksForID(ScanVesselImageStackIdentifierState id)
        {    
            // Despite its name, this holds all printing marks of the vessel across every swell and
            // site. It is materialised with ToList before ordering so that the conversion runs
            // once per row.
            var marksByImage = MainEntityDB.PrintingMarks
                .Where(p => p.VesselID == id.VesselID)
                .Select(p => IcDbTypeConverter.Convert(p))
                .ToList().OrderBy(a => a.ID);

            var marksForAllImages = marksByImage.Where(
                p => p.Swell.ColumnZeroBased == id.Swell.ColumnZeroBased &&
                     p.Swell.RowZeroBased == id.Swell.RowZeroBased &&
                     p.SwellSite.ValueZeroBased == id.SwellSite.ValueZeroBased)
                .ToList().OrderBy(a => a.ID);

            // Union yields the first sequence, then the second, and skips any item equal to one it
            // has already yielded. The result is lazy, so each enumeration sorts and filters the
            // materialised list again.
            var combinedList = marksForAllImages.Union(marksByImage);

            return combinedList;
        }

        /// <summary>
        /// Same ordering scheme as GetPrintingMarksForID, but for counting marks. The vessel is
        /// matched through the mark's group, and soft-deleted marks are left out.
        /// </summary>
        public IEnumerable<VesselImageMarkState> GetCountingMarksForID(ScanVesselImageStackIdentifierState id)
        {
            var marksByImage = MainEntityDB.VesselImageMarks
                .Where(p => p.VesselImageMarkGroup.VesselID == id.VesselID
                    && p.DeletedAt == null)
                .Select(p => IcDbTypeConverter.Convert(p)).ToList().OrderBy(a => a.ID);

            var marksForAllImages = marksByImage.Where(
                p => p.Swell.ColumnZeroBased == id.Swell.ColumnZeroBased &&
                     p.Swell.RowZeroBased == id.Swell.RowZeroBased &&
                     p.Site.ValueZeroBased == id.SwellSite.ValueZeroBased)
                .ToList().OrderBy(a => a.ID);

            var combinedList = marksForAllImages.Union(marksByImage);

            return combinedList;
        }

        /// <summary>
        /// Writes an updated printingmarkstate to the database
        /// </summary>
        /// <param name="vesselID"> </param>
        /// <param name="mark">existing printingmarkstate</param>
        public void UpdatePrintingMark(int vesselID, PrintingMarkState mark)
        {
            // All five keys must match, so a mark whose swell, site or ID differs from the stored
            // row is not found. In that case the update does nothing and reports nothing.
            PrintingMark existing = MainEntityDB.PrintingMarks.Where(p =>
                          p.VesselID == vesselID
                    &&    p.SwellColumn == mark.Swell.ColumnZeroBased
                    &&    p.SwellRow == mark.Swell.RowZeroBased
                    &&    p.ImageIndex == mark.SwellSite.ValueZeroBased
                    &&    p.PrintingMarkID == mark.ID
                ).FirstOrDefault();
            if (existing != null)
            {
                // The matched entity is tracked, so the copied values are written only when the
                // context is next submitted.
                ApplyToPrintingMark(vesselID, mark, existing);
            }
        }

        /// <summary>
        /// Saves a new printing mark to continue work at a later date
        /// </summary>
        /// <param name="id">scanvesselimagestackindentifierstate</param>
        /// <param name="mark">printingmarkstate</param>
        /// <returns></returns>
        public int SavePrintingMark(ScanVesselImageStackIdentifierState id, PrintingMarkState mark)
        {
            // A fresh entity is filled, inserted and submitted right away, and the PrintingMarkID
            // it holds after the submit is returned.
            PrintingMark newMark = new PrintingMark();
            this.ApplyToPrintingMark(id.VesselID, mark, newMark);
            MainEntityDB.PrintingMarks.InsertOnSubmit(newMark);
            MainEntityDB.SubmitChanges();
            return newMark.PrintingMarkID;
        }

        /// <summary>
        /// Modifies a printingmarkstate into a printingmark
        /// </summary>
        /// <param name="vesselID">vesselid</param>
        /// <param name="mark">printingmarkstate</param>
        /// <param name="existing">printingmark</param>
        private void ApplyToPrintingMark(int vesselID, PrintingMarkState mark, PrintingMark existing)
        {
            // Convert.ToByte throws OverflowException for a site, type, column or row outside 0 to
            // 255. That can leave the entity partly filled.
            existing.Height_mm = mark.SizeMM.Height;
            existing.ImageIndex = Convert.ToByte(mark.SwellSite.ValueZeroBased);
            existing.LocationX = mark.Location.X;
            existing.LocationY = mark.Location.Y;
            // The ID is copied from the state object, so on an update the key used by the lookup
            // is written back unchanged.
            existing.PrintingMarkID = mark.ID;
            existing.PrintingMarkTypeID = Convert.ToByte(mark.MarkType);
            existing.SwellColumn = Convert.ToByte(mark.Swell.ColumnZeroBased);
            existing.SwellRow = Convert.ToByte(mark.Swell.RowZeroBased);
            existing.VesselID = vesselID;
            existing.Width_mm = mark.SizeMM.Width;
            existing.UserID = mark.User.ID;
        }

        /// <summary>Saves the template image mark group.</summary>
        /// <param name="markGroup">The mark group.</param>
        /// <returns></returns>
        public int SaveTemplateImageMarkGroup(TemplateImageMarkGroup markGroup)
        {
            // The group is looked up by ID only. A state whose ID matches no row is treated as
            // new.
            var existing = MainEntityDB.TemplateImageMarkGroups
                .Where(g => g.ImageMarkGroupID == markGroup.ImageMarkGroupID).FirstOrDefault();
            if (existing == null)
            {
                // The new entity's ImageMarkGroupID is never set here, so the value returned is
                // whatever SubmitChanges leaves in it.
                existing = new Solletra.IncuCyte.Models.Data.EntityFramework.TemplateImageMarkGroup();
                existing.GroupName = markGroup.GroupName;
                existing.GroupColorArgb = markGroup.GroupColorArgb;
                MainEntityDB.TemplateImageMarkGroups.InsertOnSubmit(existing);
                MainEntityDB.SubmitChanges();
            }
            else
            {
                // An existing group only gets its name and colour changed. Nothing is submitted
                // here, so the change waits for the caller's next submit.
                existing.GroupName = markGroup.GroupName;
                existing.GroupColorArgb = markGroup.GroupColorArgb;
            }
            return existing.ImageMarkGroupID;
        }

        /// <summary>Saves the vessel image mark group.</summary>
        /// <param name="markGroup">The mark group.</param>
        /// <returns></returns>
        public int SaveVesselImageMarkGroup(VesselImageMarkGroup markGroup)
        {
            // The lookup does not filter on DeletedAt, so a soft-deleted group with this ID is
            // renamed in place and stays deleted.
            var existing = MainEntityDB.VesselImageMarkGroups
                .Where(g => g.ImageMarkGroupID == markGroup.ImageMarkGroupID).FirstOrDefault();
            if (existing == null)
            {
                existing = new Solletra.IncuCyte.Models.Data.EntityFramework.VesselImageMarkGroup();
                existing.GroupName = markGroup.GroupName;
                existing.GroupColorArgb = markGroup.GroupColorArgb;
                existing.VesselID = markGroup.VesselID;
                MainEntityDB.VesselImageMarkGroups.InsertOnSubmit(existing);
                MainEntityDB.SubmitChanges();
            }
            else
            {
                // VesselID is set only when the group is created. Updating a group never moves it
                // to another vessel.
                existing.GroupName = markGroup.GroupName;
                existing.GroupColorArgb = markGroup.GroupColorArgb;
            }
            return existing.ImageMarkGroupID;
        }

        /// <summary>
        /// Writes an updated vesselimagemarkstate to the database
        /// </summary>
        /// <param name="vesselID"> </param>
        /// <param name="mark">existing vesselimagemarkstate</param>
        public void UpdateCountingMark(int vesselID, VesselImageMarkState mark)
        {
            // The mark is identified by the vessel of its group, its swell and site, its name ID
            // and its group ID. A state carrying a stale name or group matches nothing and is
            // silently skipped.
            VesselImageMark existing = MainEntityDB.VesselImageMarks.Where(p =>
                          p.VesselImageMarkGroup.VesselID == vesselID
                    && p.SwellColumn == mark.Swell.ColumnZeroBased
                    && p.SwellRow == mark.Swell.RowZeroBased
                    && p.ImageIndex == mark.Site.ValueZeroBased
                    && p.VesselImageMarkNameID == mark.NameID
                    && p.ImageMarkGroupID == mark.Group.ImageMarkGroupID
                ).FirstOrDefault();
            if (existing != null)
            {
                ApplyToCountingMark(vesselID, mark, existing);
            }
        }

        /// <summary>
        /// The mark is submitted first and named afterwards. ApplyToCountingMark leaves
        /// VesselImageMarkNameID null, so the new row is excluded from the maximum that
        /// ComputeCountingMarkName takes.
        /// </summary>
        public int SaveCountingMark(ScanVesselImageStackIdentifierState id, VesselImageMarkState mark)
        {
            VesselImageMark newMark = new VesselImageMark();
            this.ApplyToCountingMark(id.VesselID, mark, newMark);
            MainEntityDB.VesselImageMarks.InsertOnSubmit(newMark);
            MainEntityDB.SubmitChanges();
            int nameID = this.ComputeCountingMarkName(id, mark.Group.ImageMarkGroupID);
            // The name ID is set on the tracked entity after the submit. It reaches the database
            // only with the next SubmitChanges, but it is returned to the caller at once.
            newMark.VesselImageMarkNameID = nameID;
            return nameID;
        }

        /// <summary>
        /// Returns one more than the highest name ID among the named marks of the group on the same
        /// vessel, swell and image. For example, with existing names 0, 1 and 3 it returns 4, and
        /// with no named marks Max yields null, so the result is -1 + 1 = 0. Soft-deleted marks are
        /// not filtered, so their numbers are never handed out again.
        /// </summary>
        private int ComputeCountingMarkName(ScanVesselImageStackIdentifierState id, int imageMarkGroupID)
        {
            int result = -1;
            var organicNameOrNull = MainEntityDB.VesselImageMarks
                .Where(p => p.VesselImageMarkGroup.ImageMarkGroupID == imageMarkGroupID)
                .Where(p =>
                    p.VesselImageMarkGroup.VesselID == id.VesselID
                    && p.SwellColumn == id.Swell.ColumnZeroBased
                    && p.SwellRow == id.Swell.RowZeroBased
                    && p.ImageIndex == id.SwellSite.ValueZeroBased
                    && p.VesselImageMarkNameID.HasValue)
                .Max(p => p.VesselImageMarkNameID);
            if (organicNameOrNull.HasValue)
            {
                result = organicNameOrNull.Value;
            }
            return result + 1;
        }

        /// <summary>
        /// Modifies a vesselimagemarkstate into a vesselimagemark
        /// </summary>
        /// <param name="vesselID">vesselid</param>
        /// <param name="mark">vesselimagemarkstate</param>
        /// <param name="existing">vesselimagemark</param>
        private void ApplyToCountingMark(int vesselID, VesselImageMarkState mark, VesselImageMark existing)
        {
            // Missing start or end times stay null. GetImageMarkMetrics reads a null bound as open
            // on that side.
            DateTime? starttime = null, endtime = null;
            if (mark.MarkStartTime != null)
            {
                starttime = mark.MarkStartTime.ToDateTime();
            }
            if (mark.MarkEndTime != null)
            {
                endtime = mark.MarkEndTime.ToDateTime();
            }
            // Name ID and DeletedAt are not touched, so an update keeps the mark's name and its
            // deletion state.
            existing.ImageIndex = Convert.ToByte(mark.Site.ValueZeroBased);
            existing.ImageMarkGroupID = mark.Group.ImageMarkGroupID;
            existing.Label = mark.Label;
            existing.LocationX = mark.Location.X;
            existing.LocationY = mark.Location.Y;
            existing.Notes = mark.Notes;
            existing.Score = mark.Score;
            existing.SwellColumn = Convert.ToByte(mark.Swell.ColumnZeroBased);
            existing.SwellRow = Convert.ToByte(mark.Swell.RowZeroBased);
            existing.UserID = mark.User.ID;
            existing.MarkStartTime = starttime;
            existing.MarkEndTime = endtime;
        }

        /// <summary>
        /// Deletes an ImageMark
        /// </summary>
        /// <param name="vesselID"></param>
        /// <param name="mark"></param>
        public void DeleteCountingMark(int vesselID, VesselImageMarkState mark)
        {
            // Uses the same six-key match as UpdateCountingMark. A mark that is not found is
            // ignored without error.
            VesselImageMark existing = MainEntityDB.VesselImageMarks.Where(p =>
                          p.VesselImageMarkGroup.VesselID == vesselID
                    && p.SwellColumn == mark.Swell.ColumnZeroBased
                    && p.SwellRow == mark.Swell.RowZeroBased
                    && p.ImageIndex == mark.Site.ValueZeroBased
                    && p.VesselImageMarkNameID == mark.NameID
                    && p.ImageMarkGroupID == mark.Group.ImageMarkGroupID
                ).FirstOrDefault();
            if (existing != null)
            {
                // Soft delete: the row stays, and GetCountingMarksForID, GetImageMarkMetrics and
                // ComputeCountingMarkName still see it through their own DeletedAt rules. Local
                // time is used.
                existing.DeletedAt = DateTime.Now;
            }
        }

        /// <summary>
        /// Deletes an printingmark
        /// </summary>
        /// <param name="vesselID">vesselID</param>
        /// <param name="mark">printingmarkstate</param>
        public void DeletePrintingMark(int vesselID, PrintingMarkState mark)
        {
            PrintingMark existing = MainEntityDB.PrintingMarks.Where(p =>
                          p.VesselID == vesselID
                    &&    p.SwellColumn == mark.Swell.ColumnZeroBased
                    &&    p.SwellRow == mark.Swell.RowZeroBased
                    &&    p.ImageIndex == mark.SwellSite.ValueZeroBased
                    &&    p.PrintingMarkID == mark.ID
                ).FirstOrDefault();
            if (existing != null)
            {
                // Unlike counting marks, printing marks are removed outright once the context is
                // submitted.
                MainEntityDB.PrintingMarks.DeleteOnSubmit(existing);
            }
        }

        /// <summary>
        /// Deletes image mark group
        /// </summary>
        /// <param name="markGroup"></param>
        public void DeleteTemplateImageMarkGroup(TemplateImageMarkGroup markGroup)
        {
            var existing = MainEntityDB.TemplateImageMarkGroups
                .Where(g => g.ImageMarkGroupID == markGroup.ImageMarkGroupID).FirstOrDefault();
            if (existing != null)
            {
                // Only the group row is queued for deletion, and no marks are touched here.
                MainEntityDB.TemplateImageMarkGroups.DeleteOnSubmit(existing);
            }
        }

        /// <summary>
        /// Deletes image mark group
        /// </summary>
        /// <param name="markGroup"></param>
        public void DeleteVesselImageMarkGroup(VesselImageMarkGroup markGroup)
        {
            var existing = MainEntityDB.VesselImageMarkGroups
                .Where(g => g.ImageMarkGroupID == markGroup.ImageMarkGroupID).FirstOrDefault();
            if (existing != null)
            {
                // Every mark of the group is stamped, including marks already soft-deleted, whose
                // earlier DeletedAt is overwritten. Each DateTime.Now call is separate, so the
                // stamps can differ slightly.
                var marks = MainEntityDB.VesselImageMarks
                    .Where(m => m.ImageMarkGroupID == existing.ImageMarkGroupID);
                foreach (var mark in marks)
                {
                    mark.DeletedAt = DateTime.Now;
                }
                existing.DeletedAt = DateTime.Now;
            }
        }

        /// <summary>Gets the image mark groups master list.</summary>
        /// <returns></returns>
        public IEnumerable<TemplateImageMarkGroup> GetImageMarkGroupsMasterList()
        {
            // The query is deferred and ordered by descending ID, so each enumeration queries the
            // database again.
            var groups = MainEntityDB.TemplateImageMarkGroups
                .OrderByDescending(g => g.ImageMarkGroupID)
                .Select(g => IcDbTypeConverter.Convert(g));
            return groups;
        }

        /// <summary>Gets the image mark groups for vessel.</summary>
        /// <param name="vesselID">The vessel identifier.</param>
        /// <returns></returns>
        public IEnumerable<VesselImageMarkGroup> GetImageMarkGroupsForVessel(int vesselID)
        {
            // Soft-deleted groups are excluded. No ordering is applied, and the query runs again
            // on each enumeration.
            var groups = MainEntityDB.VesselImageMarkGroups.Where(
                g => g.VesselID == vesselID
                && g.DeletedAt == null)
                .Select(g => IcDbTypeConverter.Convert(g));
            return groups;
        }

        /// <summary>
        /// Readiness is taken from the device's current activity at the moment of the call, not
        /// cached.
        /// </summary>
        private bool IsDeviceReadyToMarkVessel
        {
            get { return this.RepositorySet.DeviceStatuses.CurrentDeviceActivity.IsVesselMarkingAllowed(); }
        }

        /// <summary>
        /// Builds the data for the print decision. When the device is not ready, it returns at once
        /// with only IsDeviceReady and DeviceActivity filled. Otherwise it estimates the marking
        /// time for all printing marks of the vessel and sets CanMark to false when that time, plus
        /// the objective-change allowance, does not fit before the next scheduled scan.
        /// </summary>
        public PrintingMarkEstimationInfo GetVesselPrintingMarksTimeEstimation(int vesselID)
        {
            var result = new PrintingMarkEstimationInfo();
            result.IsDeviceReady = this.IsDeviceReadyToMarkVessel;
            result.DeviceActivity = this.RepositorySet.DeviceStatuses.CurrentDeviceActivity;
            if (!result.IsDeviceReady)
            {
                return result;
            }

            IEnumerable<PrintingMark> marks = TableWrapPrintingMarks.GetPrintingMarksForVessel(vesselID);

            // The image size in microns per pixel converts pixel mark positions into physical
            // offsets.
            var vessel = RepositorySet.Vessels.GetSearchVessel(vesselID);
            var imageSize = vessel.ImageSize;
            var micronsPerPixel = imageSize.MicronsPerPixel;

            var scan = this.RepositorySet.Scans.TableWrap.GetScan(vessel.LastScanDateTime.GetValueOrDefault());
            // A vessel with no LastScanDateTime falls back to default(DateTime) through
            // GetValueOrDefault in these lookups.
            var scanVessel = this.RepositorySet.Vessels.GetScanVessel(vesselID, vessel.LastScanDateTime.GetValueOrDefault(), false);
            // The vessel type is resolved together with the objective magnification of the last
            // scan, and its swell size and separation feed the estimate.
            var vesselType = this.RepositorySet.ReferenceData.GetVesselType(vessel.VesselTypeID, scanVessel.OpticsConfig.Objective.MagnificationCode);
            SizeF pitch = vesselType.SwellSize;
            var domainMarkLocs = this.ConvertToMarkLocations(marks, micronsPerPixel, imageSize.Size_pixels);

            float markingDuration_sec;
            // The estimator depends on the hardware build type and is disposed as soon as the
            // estimate is taken.
            using (var est = new VesselMarkingDurationEstimator(RepositorySet.DeviceStatuses.GetHardwareConfig().BuildTypeID))
            {
                markingDuration_sec = est.EstimateVesselSeconds(domainMarkLocs, vesselType.ID, pitch, vesselType.SwellSeparation);
            }
            // With no scan scheduled, the remaining time is DateTime.MaxValue minus now, which is
            // large enough that the check below cannot block marking.
            var timeTillNextScanDateTime = DateTime.MaxValue - DateTime.Now;
            if (RepositorySet.Schedules.GetNextToScan(true) != null)
            {
                DateTime next = RepositorySet.Schedules.GetNextToScan(true).GetNextScanDateTime();
                timeTillNextScanDateTime = RepositorySet.Schedules.GetNextToScan(true).GetNextScanDateTime() - DateTime.Now;
            }
            result.CanMark = true;
            result.MarkingDuration_sec = markingDuration_sec;
            result.TimeTillNextScan_sec = timeTillNextScanDateTime.TotalSeconds;
            result.DrawerPosition = "{0} Tray, {1} Position".FormatSafe(Solletra.IncuCyte.Models.Devices.Drawers.Drawer.GetTrayPositionDescription(scanVessel.TrayPositionIndex, scanVessel.TotalTrayCount), scanVessel.CutoutName);

            // For example, with a 500 s estimate and the next scan 600 s away, marking is allowed
            // only if the allowance constant is under 100 s. Equality also blocks marking.
            if (result.TimeTillNextScan_sec <= result.MarkingDuration_sec + IncuCyteConstants.ImageMarking.DefaultObjectiveChangeTimeAllowence_sec)
            {
                result.CanMark = false;
            }


            return result;
        }

        /// <summary>
        /// Converts each stored printing mark into the estimator's location form, in the order the
        /// marks were read.
        /// </summary>
        private List<MarkLocation> ConvertToMarkLocations(IEnumerable<PrintingMark> marks, float micronsPerPixel, SizeF imageSize_pixels)
        {
            return marks.Select(m => this.ConvertToMarkLocation(m, micronsPerPixel, imageSize_pixels)).ToList();
        }

        private MarkLocation ConvertToMarkLocation(PrintingMark m, float micronsPerPixel, SizeF imageSize_pixels)
        {
            // The offset is measured from the image centre in microns, derived from the pixel
            // location, microns per pixel and image size in pixels.
            var offset = PolygonImageMark.OffsetFromCenter_Microns(micronsPerPixel, imageSize_pixels, new PointF(0, 0), new PointF(m.LocationX, m.LocationY));
            return new MarkLocation() { 
                ColumnZeroBased = m.SwellColumn,
                RowZeroBased  = m.SwellRow,
                MarkShapeEnum = m.PrintingMarkTypeID,
                MarkDimension_MM = m.Width_mm,
                HeightOffsetFromCenter_Microns = offset.Y,
                WidthOffsetFromCenter_Microns = offset.X
            };
        }

        /// <summary>
        /// Printing uses the same readiness and timing check as the estimate, and returns that
        /// result unchanged when marking is not possible.
        /// </summary>
        public PrintingMarkEstimationInfo PrintVesselImageMarks(int vesselID)
        {
            PrintingMarkEstimationInfo result = this.GetVesselPrintingMarksTimeEstimation(vesselID);
            if (!result.IsDeviceReady || !result.CanMark)
            {
                return result;
            }

            PrintingMarkJob job = new PrintingMarkJob()
            {
                CreatedAt = DateTime.Now,
                VesselID = vesselID
            };
            // The job row is only queued, and nothing is submitted here. The print action is
            // attached with AddPostCommitTask rather than called directly.
            this.MainEntityDB.PrintingMarkJobs.InsertOnSubmit(job);
            this.DbContext.AddPostCommitTask(OS.Senior.PrintVesselMarks);
            return result;
        }

        /// <summary>
        /// Asks the table wrap for the vessel's printing marks and stops at the first one found.
        /// </summary>
        public bool VesselHasAnyPrintingMarks(int vesselID)
        {
            return this.TableWrapPrintingMarks.GetPrintingMarksForVessel(vesselID).Any();
        }

        /// <summary>
        /// Lazy iterator that yields one POI-count metric per vessel mark group. The group query
        /// includes soft-deleted groups, but the overload returns null for those, so they are
        /// skipped.
        /// </summary>
        public IEnumerable<ImageMarkMetricState> GetImageMarkMetrics(DateTime dt, int vesselID)
        {
            var goupIds =
                from markGroup in this.MainEntityDB.VesselImageMarkGroups
                where markGroup.VesselID == vesselID
                select markGroup.ImageMarkGroupID;

            foreach (var groupdId in goupIds)
            {
                ImageMarkMetricState metrics = this.GetImageMarkMetrics(groupdId, vesselID, dt);
                if (metrics != null)
                {
                    yield return metrics;
                }
            }
        }

        /// <summary>
        /// Returns null for a missing or soft-deleted group. Otherwise it seeds a zero count for
        /// every site of every swell in the vessel's maximum scan pattern, then adds one for each
        /// live mark whose time window contains dt.
        /// </summary>
        public ImageMarkMetricState GetImageMarkMetrics(int groupId, int vesselId, DateTime dt)
        {
            var swells = this.RepositorySet.Vessels.GetMaximumScanPatternForVessel(vesselId).ToArray();
            int imagesPerSwell = this.RepositorySet.Vessels.GetMaxImagesPerSwellCountForVessel(vesselId);
            var markGroup = this.MainEntityDB.VesselImageMarkGroups.Where(i => i.ImageMarkGroupID == groupId && i.DeletedAt == null).FirstOrDefault();
            if (markGroup == null)
            {
                return null;
            }
            var marks = markGroup.VesselImageMarks.Where(m => !m.DeletedAt.HasValue);
            // Both bounds are inclusive, and a null bound is open. For example, a mark running
            // from 10:00 to 12:00 counts at exactly 12:00 but not at 12:01.
            marks = marks.Where(m => (!m.MarkStartTime.HasValue || dt >= m.MarkStartTime) && (!m.MarkEndTime.HasValue || dt <= m.MarkEndTime));

            ImageMarkMetricState metrics = new ImageMarkMetricState();
            metrics.MetricGroupName = "POI Counts";
            metrics.Metric = new MetricState() { ScanDateTime = dt };
            metrics.Metric.MetricType = new MetricTypeState() { Diagnostic = false, FixedRange = true, Name = "{0} - POI Count".FormatSafe(markGroup.GroupName) };
            this.InitMetricSwellSites(metrics, swells, imagesPerSwell);
            // Columns holds the images per swell, so each swell's sites form one row of the
            // metric.
            metrics.Metric.Columns = imagesPerSwell;

            foreach (var mark in marks)
            {
                SwellState swell = new SwellState(mark.SwellRow, mark.SwellColumn);
                SwellSiteState site = new SwellSiteState(mark.ImageIndex);
                // This is a linear search of all seeded entries for each mark, so the cost grows
                // with marks times sites.
                var metricValStates = metrics.Metric.SwellValues.Where(met => met.Row == swell.RowZeroBased && met.Column == swell.ColumnZeroBased && met.Site == site.ValueZeroBased).FirstOrDefault();
                if (metricValStates == null)// If mark value null create new and set to 1
                {
                    // A mark outside the seeded pattern, for example on a site index at or beyond
                    // imagesPerSwell, gets its own entry starting at 1 rather than being dropped.
                    metrics.Metric.SwellValues.Add(new SwellMetricValuesState() { Row = swell.RowZeroBased, Column = swell.ColumnZeroBased, Site = site.ValueZeroBased, Value = 1 });
                }
                else // else increase the number of the counts by one
                {
                    metricValStates.Value++;
                }
            }
            return metrics;
        }

        // Initializes the swell sites in the given counting marker metric by iterating through the maxSwells and imagesPerSwell.
        private void InitMetricSwellSites(ImageMarkMetricState metric, IEnumerable<SwellState> maxSwells, int imagesPerSwell)
        {
            // Replaces any existing list. For two swells and three images per swell this gives six
            // entries, with sites 0 to 2 at value 0. An imagesPerSwell of zero or less leaves the
            // list empty.
            metric.Metric.SwellValues = new List<SwellMetricValuesState>();
            foreach (var swell in maxSwells)
            {
                for (int i = 0; i < imagesPerSwell; i++)
                {
                    metric.Metric.SwellValues.Add(new SwellMetricValuesState() { Row = swell.RowZeroBased, Column = swell.ColumnZeroBased, Site = i, Value = 0 });
                }
            }
        }

    }
}
