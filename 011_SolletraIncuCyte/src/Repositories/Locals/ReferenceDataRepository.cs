/*
 * Reads reference data (cubes, objectives, tray types, vessel types and scan patterns) from the
 * main entity database and turns the entities into state objects through IcDbTypeConverter. Tray
 * and vessel queries share a first step: take the BuildTypeID of an active hardware config, then
 * keep only tray types linked to it in TrayTypeBuildTypes. Vessel type lists also drop types
 * disabled in VesselTypeSpecialEnableds, and they strip acquisition types the licenses on
 * RepositorySet do not allow. GetVesselWare bundles patterns, trays and vessel types with a
 * timestamp kept in app settings. SaveScanPattern inserts a new pattern with its swells and
 * submits at once.
 */
using System;
using System.Collections.Generic;
using System.Linq;

using Solletra.IncuCyte.Models.Data.EntityFramework;
using Solletra.IncuCyte.Models.Data.EntityFramework.TableWraps;
using Solletra.IncuCyte.Models.Devices.Drawers;
using Solletra.IncuCyte.Models.Devices.Editions;
using Solletra.IncuCyte.Models.Devices.Optics;
using Solletra.IncuCyte.Models.Domain.Acquisition;
using Solletra.IncuCyte.Models.Domain.Images;
using Solletra.IncuCyte.Models.Domain.VesselWares;
using Solletra.IncuCyte.Repositories.Locals;

using VelveVo.Drawing;
using ScanPattern = Solletra.IncuCyte.Models.Data.EntityFramework.ScanPattern;
using TrayType = Solletra.IncuCyte.Models.Data.EntityFramework.TrayType;

namespace Solletra.IncuCyte.Repositories.Locals
{
    public class ReferenceDataRepository
        : LocalRepository
    {
        public ReferenceDataRepository(LocalRepositorySet aRepository)
            : base(aRepository)
        {
        }

        /// <summary>
        /// AllObjectives reads objectives through this wrap, while GetObjective and
        /// GetStandardChipSizeByObjectiveID go through IcDbTableWraps.Objectives.
        /// </summary>
        public ObjectivesTableWrap ObjectivesTableWrap => RepositorySet.DbContext.MainDbContext.TableWraps.Objectives;


        public IEnumerable<CubeState> AllCubes()
        {
            // The Select is deferred, so nothing is read or converted until the caller enumerates
            // the result.
            return MainEntityDB.Cubes.Select(c => IcDbTypeConverter.Convert(c));
        }
    
        public IEnumerable<ObjectiveState> AllObjectives()
        {
            // The licensed objective IDs are passed to the converter with each entity, so the
            // objective states are built against the current licenses.
            var validObjectiveIDs = RepositorySet.Licenses.ValidObjectiveIDs;

            return ObjectivesTableWrap.GetAllObjectives().Select(c => IcDbTypeConverter.Convert(c, validObjectiveIDs));
        }

        public IEnumerable<TrayTypeState> GetTrayTypesAvailable()
        {
            return GetTrayTypesAvailableEntities()
                .Select(t => IcDbTypeConverter.ConvertTrayType(t));
        }

        private IEnumerable<TrayType> GetTrayTypesAvailableEntities()
        {
            // FirstOrDefault takes one active config; if none is active, the type's default value
            // is used as the build type ID, and only tray types linked to that value can match.
            var buildTypeID =
                MainEntityDB.HardwareConfigs
                    .Where(c => c.Active)
                    .Select(c => c.BuildTypeID).FirstOrDefault();

            // This stays an unexecuted query and is folded into the tray type query below as a
            // subquery through Contains.
            var buildTypeTrayTypeIDs = MainEntityDB.TrayTypeBuildTypes
                .Where(t => t.BuildTypeID == buildTypeID)
                    .Select(t => t.TrayTypeID);

            // A tray type must be flagged Available, have at least one cutout and be linked to the
            // build. The query is returned deferred, so each caller runs it again.
            var trayTypesEntitiesQuery = MainEntityDB.TrayTypes
                .Where(t => t.Available && t.Cutouts.Any() && buildTypeTrayTypeIDs.Contains(t.TrayTypeID));
            return trayTypesEntitiesQuery;
            
        }

        public int GetTrayPositionCountMax()
        {
            var trayTypesQuery = GetTrayTypesAvailableEntities();

            // ToArray runs the query once, because Drawer.FitsHowMany is plain in-memory code that
            // has to run on loaded rows.
            var candidates = trayTypesQuery.ToArray();

            var edition = RepositorySet.Licenses.IcEdition;
            var result = 0;
            var drawer = new Drawer();
            foreach (var c in candidates)
            {
                var positions = drawer.FitsHowMany(c.SizeHeight);
                // Trays that fit 1, 2 and 3 positions give 3 on an unrestricted edition. An
                // edition restricted to the front tray only counts trays with at most one
                // position, so it gives 1. With no candidates the result stays 0.
                if (!edition.RestrictedToFrontTray || positions <= 1)
                {
                    result = Math.Max(result, positions);
                }
            }
            return result;
        }

        public TrayTypeState GetTrayTypeByID(int trayTypeID)
        {
            // Convert.ToByte throws OverflowException for IDs outside 0 to 255 before any query
            // runs, because the TrayTypeID column is compared as a byte.
            byte byteID = Convert.ToByte(trayTypeID);
            var trayType = MainEntityDB.TrayTypes.Where(tt => tt.TrayTypeID == byteID)
                .FirstOrDefault();

            // A missing row becomes TrayTypeNotFoundException carrying the requested ID, rather
            // than a null result.
            if (trayType == null)
            {
                throw new TrayTypeNotFoundException("TrayType ID={0} not found.", trayTypeID);
            }
            return IcDbTypeConverter.ConvertTrayType(trayType);
        }

        private IQueryable<int> GetVesselTypesExcluded()
        {
            // A null Enabled counts as disabled here, so only rows explicitly enabled keep their
            // vessel type in the lists. Rows without a VesselTypeID are ignored.
            var foundInSpecialEnabled = MainEntityDB.VesselTypeSpecialEnableds
                .Where( vtse => vtse.VesselTypeID != null  && (vtse.Enabled == null || !vtse.Enabled.Value))
                .Select( vtse => vtse.VesselTypeID.Value);
            return foundInSpecialEnabled;
        }

        private IQueryable<int> GetVesselsForBuildAndTrayType()
        {
            // Same active-build lookup as GetTrayTypesAvailableEntities, but without the Available
            // and cutout filters, so vessel types come from any tray type linked to the build.
            var buildTypeID =
                MainEntityDB.HardwareConfigs
                    .Where(c => c.Active)
                    .Select(c => c.BuildTypeID).FirstOrDefault();

            var trayTypesAvailableForBuild = MainEntityDB.TrayTypeBuildTypes
                .Where(t => t.BuildTypeID == buildTypeID)
                    .Select(t => t.TrayTypeID);

            // Distinct keeps each vessel type ID once, even when several cutouts or tray types
            // carry it.
            var buildTypeTrayTypes = MainEntityDB.CutoutVesselTypes
                .Where(c => trayTypesAvailableForBuild.Contains(c.TrayTypeID)).Select(c => c.VesselTypeID)
                .Distinct();

            return buildTypeTrayTypes;
        }

        public IEnumerable<VesselTypeState> GetVesselTypes()
        {
            IEnumerable<AcquisitionTypeCode> validAcquisitionTypes = RepositorySet.Licenses.ValidAcquisitionTypes;
            // ToList runs the build query now and passes the IDs into the main query as a value
            // list. excludeTypes stays a query and is composed as a subquery.
            var buildTypeTrayTypes = GetVesselsForBuildAndTrayType().ToList();

            var excludeTypes = GetVesselTypesExcluded();

            // Licensing does not remove rows. ConvertRemovingInvalidAcquisitionTypes only removes
            // acquisition types that are not in the licensed set from each converted row.
            var result = MainEntityDB.VesselTypeObjectiveMagnificationTypes
                .Where(vt => vt.Available && buildTypeTrayTypes.Contains(vt.VesselTypeID) && !excludeTypes.Contains(vt.VesselTypeID))
                .Select(vt => IcDbTypeConverter.ConvertRemovingInvalidAcquisitionTypes(vt, validAcquisitionTypes))
                .AsEnumerable();
            return result;
        }

        public IEnumerable<VesselTypeState> GetVesselTypes(ObjectiveMagnificationCode magCode)
        {
            IEnumerable<AcquisitionTypeCode> validAcquisitionTypes = RepositorySet.Licenses.ValidAcquisitionTypes;
            var buildTypeTrayTypes = GetVesselsForBuildAndTrayType().ToList();

            var excludeTypes = GetVesselTypesExcluded();
            // Same filters as GetVesselTypes(), further narrowed to rows whose magnification type
            // ID equals the code converted to a byte.
            var result = MainEntityDB.VesselTypeObjectiveMagnificationTypes
                .Where(vt => vt.Available && vt.ObjectiveMagnificationTypeID == Convert.ToByte(magCode) 
                && buildTypeTrayTypes.Contains(vt.VesselTypeID) && !excludeTypes.Contains(vt.VesselTypeID))
                .Select(vt => IcDbTypeConverter.ConvertRemovingInvalidAcquisitionTypes(vt, validAcquisitionTypes))
                .AsEnumerable();
            return result;
        }

        public ImageSizeState GetStandardChipSize(int objectiveID)
        {
            // Going through GetObjective means the objective state is built with the licensed
            // objective IDs before the size is computed.
            var objective = GetObjective(objectiveID);
            return GetStandardChipSize(objective);
        }

        public Dictionary<int, ImageSizeState> GetStandardChipSizeByObjectiveID()
        {
            var dict = new Dictionary<int, ImageSizeState>();
            // Each objective is looked up again by ID inside GetStandardChipSize. The indexer
            // overwrites rather than throws if an ID repeats.
            foreach (var obj in IcDbTableWraps.Objectives.GetAllObjectives())
            {
                dict[obj.ObjectiveID] = GetStandardChipSize(obj.ObjectiveID);
            }
            return dict;
        }

        public ImageSizeState GetStandardChipSize(ObjectiveState o)
        {
            // Pixel dimensions come from the magnification factor and the corrected field of view
            // in millimetres, passed height before width. Resolution in microns per pixel depends
            // on magnification alone.
            var imgSize = ImageDimensionsInterop.GetCorrectedFovImageDimensions(
                (double)o.MagnificationFactor,
                (double)o.CorrectedFov_mm.Height,
                (double)o.CorrectedFov_mm.Width);

            var resolution = (float)ImageDimensionsInterop.GetMicronsPerPixel((double)o.MagnificationFactor);

            var chip = new ImageSizeState(imgSize, resolution);
            return chip;
        }


        /// <summary>
        /// Unlike the overloads without a category, this filters by the vessel type's category and
        /// does not apply the build and tray type restriction.
        /// </summary>
        public IEnumerable<VesselTypeState> GetVesselTypes(VesselTypeCategoryCode category, ObjectiveMagnificationCode magCode)
        {
            var categoryID = IcDbTypeConverter.Convert(category);
            var validAcquisitionTypes = RepositorySet.Licenses.ValidAcquisitionTypes;
            var excludeTypes = GetVesselTypesExcluded();
            return MainEntityDB.VesselTypeObjectiveMagnificationTypes
                .Where(vt => vt.Available && vt.ObjectiveMagnificationTypeID == Convert.ToByte(magCode) 
                    && vt.VesselType.VesselTypeCategoryID == categoryID && !excludeTypes.Contains(vt.VesselTypeID))
                    .Select(vt => IcDbTypeConverter.ConvertRemovingInvalidAcquisitionTypes(vt, validAcquisitionTypes))
                .AsEnumerable();
        }

        /// <summary>
        /// Category only, across all magnifications, again without the build and tray type
        /// restriction.
        /// </summary>
        public IEnumerable<VesselTypeState> GetVesselTypes(VesselTypeCategoryCode category)
        {
            var categoryID = IcDbTypeConverter.Convert(category);
            var validAcquisitionTypes = RepositorySet.Licenses.ValidAcquisitionTypes;

            var excludeTypes = GetVesselTypesExcluded();

            return MainEntityDB.VesselTypeObjectiveMagnificationTypes
                .Where(vt => vt.Available && vt.VesselType.VesselTypeCategoryID == categoryID && !excludeTypes.Contains(vt.VesselTypeID))
                .Select(vt => IcDbTypeConverter.ConvertRemovingInvalidAcquisitionTypes(vt, validAcquisitionTypes))
                .AsEnumerable();
        }

        public IEnumerable<ScanPatternState> GetSampleScanPatterns()
        {
            // Only patterns marked both as sample and as available are returned.
            var scanPatternEntities = MainEntityDB.ScanPatterns
                .Where(sp => sp.IsSample && sp.Available);

            var results = scanPatternEntities.Select(sp => IcDbTypeConverter.Convert(sp));
            return results;
        }

        public VesselWareState GetVesselWare(DateTime? vesselWareLastUpdated)
        {
            // Reading the stored timestamp may first write a default into app settings; see
            // GetVesselWareLastUpdated.
            DateTime vesselWareLastUpdated2 = GetVesselWareLastUpdated().ToDateTime();
            // A caller with no timestamp, or one that differs from the stored value, gets a full
            // bundle. Passing the stored value back returns null, meaning the caller's copy is
            // current.
            if (!vesselWareLastUpdated.HasValue || vesselWareLastUpdated2 != vesselWareLastUpdated.Value)
            {

                return new VesselWareState
                {
                    LastUpdated = vesselWareLastUpdated2,
                    SampleScanPatterns = GetSampleScanPatterns().ToList(),
                    Trays = GetTrayTypesAvailable().ToList(),
                    VesselTypes = GetVesselTypes().ToList()
                };
            }

            return null;
        }

        public VesselWareState GetVesselWare(ObjectiveMagnificationCode magCode)
        {
            // This overload ignores timestamps, always builds a bundle, and filters vessel types
            // by magnification.
            return new VesselWareState
            {
                LastUpdated = GetVesselWareLastUpdated().ToDateTime(),
                SampleScanPatterns = GetSampleScanPatterns().ToList(),
                Trays = GetTrayTypesAvailable().ToList(),
                VesselTypes = GetVesselTypes(magCode).ToList()
            };
        }

        private DateTimeState GetVesselWareLastUpdated()
        {
            var lastUpdated = RepositorySet.AppSettings.VesselWareLastUpdated;
            // The cast to object forces a reference null check, so any == overload on
            // DateTimeState is bypassed.
            if ((object)lastUpdated == null)
            {
                // Storing MinValue makes later calls, and the comparison in GetVesselWare, see the
                // same timestamp.
                lastUpdated = DateTimeState.MinValue;
                RepositorySet.AppSettings.VesselWareLastUpdated = lastUpdated;
            }

            return lastUpdated;
        }

        public CubeState GetCube(int cubeID)
        {
            var e = IcDbTableWraps.Cubes.GetCube(cubeID);
            return IcDbTypeConverter.Convert(e);
        }

        public ObjectiveState GetObjective(int objectiveID)
        {
            var e = IcDbTableWraps.Objectives.GetObjective(objectiveID);
            var validObjectiveIDs = RepositorySet.Licenses.ValidObjectiveIDs;
            return IcDbTypeConverter.Convert(e, validObjectiveIDs);
        }

        public ObjectiveState GetObjective(ObjectiveMagnificationCode code)
        {
            // This loads every objective, then filters in memory. Single throws when no objective
            // or more than one objective has the code.
            return AllObjectives().Where(a => a.MagnificationCode.Equals(code)).Single();
        }

        public String GetObjectiveName(int objectiveID)
        {
            var obj = IcDbTableWraps.Objectives.GetObjective(objectiveID);
            return obj.Name;
        }

        public string GetVesselTypeName(int vesselTypeID)
        {
            // Returns null when no vessel type has the ID.
            return MainEntityDB.VesselTypes.Where(vt => vt.VesselTypeID == vesselTypeID).Select(vt => vt.Name).FirstOrDefault();
        }

        public int SaveScanPattern(ScanPatternState s, int savingUserID)
        {
            // Only new patterns are accepted; the ID is assigned by the database on insert.
            SnAssert.IsTrue(s.ID == 0);

            var e = new ScanPattern
            {
                Available = true,
                ImagesPerSwell = ToByte(s.ImagesPerSwell),
                IsSample = s.SamplePattern,
                Name = s.Name,
                ObjectiveMagnificationTypeID = IcDbTypeConverter.Convert(s.Magnification),
                UserID = savingUserID,
                VesselTypeID = s.VesselTypeID
            };

            // The Select is deferred and is enumerated by AddRange, which attaches each swell to
            // the pattern, so the single SubmitChanges inserts the pattern and its swells
            // together.
            var scanPatternSwells = s.Swells.Select(
                sw => new ScanPatternSwell
                {
                    SwellColumn = ToByte(sw.ColumnZeroBased),
                    SwellRow = ToByte(sw.RowZeroBased)
            });

            e.ScanPatternSwells.AddRange(scanPatternSwells);

            MainEntityDB.ScanPatterns.InsertOnSubmit(e);
            MainEntityDB.SubmitChanges();

            // The generated key is read back after submit and written into the passed state, so
            // the caller's object is changed as well as the ID being returned.
            s.ID = e.ScanPatternID;
            return s.ID;
        }

        public ScanPattern GetScanPatternEntity(int scanPatternID)
        {
            // Returns the tracked entity itself, or null when the ID is unknown.
            return MainEntityDB.ScanPatterns.Where(sp => sp.ScanPatternID == scanPatternID).FirstOrDefault();
        }

        public VesselTypeState GetVesselType(int vesselTypeID, ObjectiveMagnificationCode code)
        {
            var vt = MainEntityDB.VesselTypes.Where(m => m.VesselTypeID == vesselTypeID).FirstOrDefault();
            return IcDbTypeConverter.Convert(vt, code);
        }
    }

   
}
