/*
 * Reads and writes calibration test records for three test kinds (optics, FLR and spatial) in
 * MainEntityDB, and derives a display colour range from a calibration image. The "current" methods
 * step through every ObjectiveMagnificationCode whose objective is installed, and for spatial
 * tests also every tray position. They return the newest stored record for each, or an "N/A"
 * placeholder when there is none. The historical methods return every stored row. The viewable
 * methods add each test's image identifiers and log description, keeping only licensed objectives.
 * The Add methods store a finished test and return its new ID, and the Run methods pass requests
 * on to OS.Senior.
 */
using System;
using System.Collections.Generic;
using System.Linq;

using Solletra.IncuCyte.Drawing.DeepView;
using Solletra.IncuCyte.Models;
using Solletra.IncuCyte.Models.Data;
using EntityFramework = Solletra.IncuCyte.Models.Data.EntityFramework;
using Solletra.IncuCyte.Models.Devices;
using Solletra.IncuCyte.Models.Devices.Drawers;
using Solletra.IncuCyte.Models.Devices.Optics;
using Solletra.IncuCyte.Models.Domain.Diagnostics;
using Solletra.IncuCyte.Models.Domain.Images;
using Solletra.IncuCyte.Models.Domain.Images.CalTests;

namespace Solletra.IncuCyte.Repositories.Locals
{
    /// <summary>
    /// Repository for local diagnostics related data and operations.
    /// </summary>
    public class DiagnosticsRepository : LocalRepository
    {
        /// <summary>
        /// Declares no fields of its own; every lookup goes through the inherited RepositorySet and
        /// MainEntityDB.
        /// </summary>
        public DiagnosticsRepository(LocalRepositorySet aRepository)
            : base(aRepository)
        {
            // Do nothing
        }

		/// <summary>
		/// Gets diagnostic logs.
		/// </summary>
		/// <returns>The Optics cal tests.</returns>
		public List<SearchOpticsCalTest> GetOpticsCalTests()
        {
            // Results follow enum declaration order, and only installed objectives add a row, so
            // the list has exactly one row per installed objective.
            List<ObjectiveMagnificationCode> objectiveMags = Enum.GetValues(typeof(ObjectiveMagnificationCode)).OfType<ObjectiveMagnificationCode>().ToList();
            List<SearchOpticsCalTest> results = new List<SearchOpticsCalTest>();
            // The cube is read once, so every row in this call is matched against the same current
            // cube, including its placeholders.
            CubeState cube = RepositorySet.Schedules.CurrentOpticsConfig.Cube;
            foreach (var objMag in objectiveMags)
            {
                ObjectiveState objective = RepositorySet.ReferenceData.GetObjective(objMag);
                if (objective.IsInstalled)
                {
                    // This config is used only by the placeholder below; a stored record builds
                    // its own through Convert.
                    OpticsConfigState oCfg = new OpticsConfigState
                    {
                        Objective = objective,
                        Cube = cube
                    };
                    var iList = RepositorySet.Licenses.ValidObjectiveIDs;
                    var magID = objMag.ToObjectiveMagnificationCodeValue();
                    // Ordering by descending ID takes the row with the highest OpticsCalTestID as
                    // the latest for this cube and objective. FirstOrDefault gives null when none
                    // matches.
                    var entry = (from c in MainEntityDB.OpticsCalTests
                                 where c.CubeID == cube.ID && c.ObjectiveID == magID
                                 orderby c.OpticsCalTestID descending
                                 select c).Select(c => c.Convert(iList)).FirstOrDefault();
					if (entry == null)
					{
						// A null DateTime with Result "N/A" marks an objective that has no stored
						// test for the current cube, so it still gets a row.
						entry = new SearchOpticsCalTest()
						{
							OpticsConfig = oCfg,
							DateTime = null,
							Result = "N/A"
						};
					}
					results.Add(entry);
                }
            }
            return results;
        }

		/// <summary>
		/// Gets diagnostic Spatial cal tests logs.
		/// </summary>
		/// <returns>The Spatial cal tests.</returns>
		public List<SearchSpatialCalTest> GetSpatialCalTests()
        {
            List<ObjectiveMagnificationCode> objectiveMags = Enum.GetValues(typeof(ObjectiveMagnificationCode)).OfType<ObjectiveMagnificationCode>().ToList();
            // Every tray position is paired with every installed objective, so 2 installed
            // objectives and 3 positions give 6 rows.
            List<DrawerTrayPositionCode> positionCodes = Enum.GetValues(typeof(DrawerTrayPositionCode)).OfType<DrawerTrayPositionCode>().ToList();
            CubeState cube = RepositorySet.Schedules.CurrentOpticsConfig.Cube;
            List<SearchSpatialCalTest> results = new List<SearchSpatialCalTest>();
            foreach (var objMag in objectiveMags)
            {
                ObjectiveState objective = RepositorySet.ReferenceData.GetObjective(objMag);
                if (objective.IsInstalled)
                {
                    foreach (var position in positionCodes)
                    {
                        OpticsConfigState oCfg = new OpticsConfigState
                        {
                            Objective = objective,
                            Cube = cube
                        };
                        var iList = RepositorySet.Licenses.ValidObjectiveIDs;
                        var magID = objMag.ToObjectiveMagnificationCodeValue();
                        // The match is on objective and position only, not cube, because
                        // AddSpatialCalTest stores no cube ID. The current cube is handed to
                        // Convert instead. Position is compared as a byte, the same conversion
                        // AddSpatialCalTest uses when storing it.
                        var entry = (from s in MainEntityDB.SpatialCalTests
                                     where s.ObjectiveID == magID && s.Position == Convert.ToByte(position)
                                     orderby s.SpatialCalTestID descending
                                     select s).Select(s => s.Convert(cube, iList)).FirstOrDefault();
						if (entry == null)
						{
							// The placeholder fills Position with the position's description text
							// and keeps the enum in PositionCode, with ConfirmTest false.
							entry = new SearchSpatialCalTest()
							{
								ConfirmTest = false,
								DateTime = null,
								OpticsConfig = oCfg,
								Position = position.Description(),
								Result = "N/A",
								PositionCode = position
							};
						}
						results.Add(entry);
                    }
                }
            }
            return results;
        }

		/// <summary>
		/// Gets diagnostic FLR cal tests logs.
		/// </summary>
		/// <returns>The FLR cal tests.</returns>
		public List<SearchFLRCalTest> GetFlrCalTests()
        {
            List<ObjectiveMagnificationCode> objectiveMags = Enum.GetValues(typeof(ObjectiveMagnificationCode)).OfType<ObjectiveMagnificationCode>().ToList();
            List<SearchFLRCalTest> results = new List<SearchFLRCalTest>();
            // As with optics, the newest FLR record is chosen per current cube and objective, by
            // highest FlrCalTestID.
            CubeState cube = RepositorySet.Schedules.CurrentOpticsConfig.Cube;
            foreach (var objMag in objectiveMags)
            {
                ObjectiveState objective = RepositorySet.ReferenceData.GetObjective(objMag);
                if (objective.IsInstalled)
                {
                    OpticsConfigState oCfg = new OpticsConfigState
                    {
                        Objective = objective,
                        Cube = cube
                    };
                    var iList = RepositorySet.Licenses.ValidObjectiveIDs;
                    var magID = objMag.ToObjectiveMagnificationCodeValue();
                    var entry = (from s in MainEntityDB.FLRCalTests
                                 where s.CubeID == cube.ID && s.ObjectiveID == magID
                                 orderby s.FlrCalTestID descending
                                 select s).Select(s => s.Convert(iList)).FirstOrDefault();
					if (entry == null)
					{
						entry = new SearchFLRCalTest()
						{
							OpticsConfig = oCfg,
							DateTime = null,
							Result = "N/A"
						};
					}
					results.Add(entry);
                }
            }
            return results;
        }

		/// <summary>
		/// Gets historic diagnostic logs for optics cal tests.
		/// </summary>
		/// <returns>The Optics cal tests.</returns>
		public List<SearchOpticsCalTest> GetOpticsCalTestsHistorical()
        {
            // Returns every optics row with no cube, objective or installed filter and no explicit
            // ordering; only the licence list is passed to Convert.
            var iList = RepositorySet.Licenses.ValidObjectiveIDs;
            return (from c in MainEntityDB.OpticsCalTests
                    select c).Select(c => c.Convert(iList)).ToList();
        }

		/// <summary>
		/// Gets historic diagnostic logs for Spatial cal tests.
		/// </summary>
		/// <returns>The Spatial cal tests.</returns>
		public List<SearchSpatialCalTest> GetSpatialCalTestsHistorical()
        {
            var iList = RepositorySet.Licenses.ValidObjectiveIDs;
            // Spatial rows carry no cube of their own, so each one is converted with whatever cube
            // is current at the time of the call.
            return (from c in MainEntityDB.SpatialCalTests
                    select c).Select(c => c.Convert(RepositorySet.Schedules.CurrentOpticsConfig.Cube, iList)).ToList();
        }

		/// <summary>
		/// Gets historic diagnostic logs for FLR cal tests.
		/// </summary>
		/// <returns>The FLR cal tests.</returns>
		public List<SearchFLRCalTest> GetFlrCalTestsHistorical()
        {
            var iList = RepositorySet.Licenses.ValidObjectiveIDs;
            // Like the optics version, this returns all FLR rows unfiltered, converting each with
            // the licensed objective IDs.
            return (from c in MainEntityDB.FLRCalTests
                    select c).Select(c => c.Convert(iList)).ToList();

        }

		/// <summary>
		/// Stores one optics test and returns the ID assigned to it. Cube and objective IDs are
		/// narrowed with Convert.ToInt16, which throws OverflowException for values outside the
		/// short range.
		/// </summary>
		public int AddOpticsCalTest(OpticsCalTest test)
		{
			EntityFramework.OpticsCalTest data = new EntityFramework.OpticsCalTest
			{
				CubeID = Convert.ToInt16(test.Cube.ID),
				DateTime = test.DateTime,
				ObjectiveID = Convert.ToInt16(test.Objective.ID),
				Result = test.Result,
				LogEntryID = test.DiagnosticEntryID
			};
			MainEntityDB.OpticsCalTests.InsertOnSubmit(data);
			// SubmitChanges runs at once, so the insert and any other pending changes on
			// MainEntityDB are written before the ID below is read back.
			MainEntityDB.SubmitChanges();
			return data.OpticsCalTestID;
		}

		/// <summary>
		/// Same pattern as AddOpticsCalTest, for the FLR table: narrow the IDs, insert, submit, and
		/// return FlrCalTestID.
		/// </summary>
		public int AddFlrCalTest(FLRCalTest test)
		{
			EntityFramework.FLRCalTest data = new EntityFramework.FLRCalTest
			{
				CubeID = Convert.ToInt16(test.Cube.ID),
				DateTime = test.DateTime,
				ObjectiveID = Convert.ToInt16(test.Objective.ID),
				Result = test.Result,
                LogEntryID = test.DiagnosticEntryID
            };
			MainEntityDB.FLRCalTests.InsertOnSubmit(data);
			MainEntityDB.SubmitChanges();
			return data.FlrCalTestID;
		}

        /// <summary>
        /// No CubeID is written for spatial tests. Position is stored as the byte value of the
        /// enum, which Convert.ToByte rejects with OverflowException if it is above 255.
        /// </summary>
        public int AddSpatialCalTest(SpatialCalTest test)
		{
			EntityFramework.SpatialCalTest data = new EntityFramework.SpatialCalTest
			{
				Position = Convert.ToByte(test.Position),
				ConfirmTest = test.ConfirmTest,
				DateTime = test.DateTime,
				ObjectiveID = Convert.ToInt16(test.Objective.ID),
				Result = test.Result,
                LogEntryID = test.DiagnosticEntryID
			};
			MainEntityDB.SpatialCalTests.InsertOnSubmit(data);
			MainEntityDB.SubmitChanges();
			return data.SpatialCalTestID;
		}

        /// <summary>
        /// Forwards the request, with the confirm flag unchanged, and returns nothing.
        /// </summary>
        public void RunAllCalTest(bool confirm)
        {
            OS.Senior.RunAllCalTest(confirm);
        }

        public void RunOpticsCalTest()
        {
            OS.Senior.RunOpticsCalTest();
        }

        public void RunFlrCalTest()
        {
            OS.Senior.RunFlrCalTest();
        }

        public void RunSpatialCalTest(DrawerTrayPositionCode position, bool confirm)
        {
            // The position is passed as its enum member name in upper case, not as the numeric
            // value that AddSpatialCalTest stores.
            OS.Senior.RunSpatialCalTest(position.ToString().ToUpper(), confirm);
        }

        /// <summary>
        /// Finds the log entry whose Description matches the IncuCyteConstants.Pre2013ACalTestEntry
        /// pattern through SQL LIKE, and takes the first match's ID. The viewable methods use it to
        /// leave out tests linked to that entry.
        /// </summary>
        private int? GetPre2013ALogEntryID()
        {
            return (from l in MainEntityDB.LogLongEntries
                    where System.Data.Linq.SqlClient.SqlMethods.Like(l.Description, IncuCyteConstants.Pre2013ACalTestEntry)
                    select l.LogEntryID).FirstOrDefault();
        }

		/// <summary>
		/// Gets viewable FLR cal tests.
		/// </summary>
		/// <returns>The viewable FLR cal tests.</returns>
		public List<SearchViewableFlrCalTest> GetViewableFlrTests()
        {
            // Looked up once before the loop, so every test in this call is compared with the same
            // ID.
            var pre2013ALogEntryID = GetPre2013ALogEntryID();
            var iList = RepositorySet.Licenses.ValidObjectiveIDs;
            var query = from t in MainEntityDB.FLRCalTests
                        select t;
            var results = new List<SearchViewableFlrCalTest>();
            foreach (var testData in query)
            {
                // Tests whose objective is not in the licensed list are dropped entirely.
                if (iList.Contains(testData.ObjectiveID))
                {
                    // This query is deferred and runs only at ToList below, so each kept test
                    // costs one more database query.
                    var imageNames = from inf in MainEntityDB.CalTestImageInfos
                                     where inf.CalTestID == testData.FlrCalTestID && inf.CalTestTypeID == IcDbTypeConverter.Convert(CalTestTypeCode.FlrCalTest)
                                     select IcDbTypeConverter.ConvertToCalTestImageStackIdentifier(inf.CalTestID, inf.CalTestImageSites.CalTestImageSiteFilePrefix, inf.CalTestImageSites.CalTestImageSiteFriendlyName, (CalTestImageTypeCode)inf.ImageTypeID, testData.DateTime, CalTestTypeCode.FlrCalTest);
                    if (imageNames == null)
                    {
                        throw new CalTestImageNotFoundException("Image was not found for Optics Cal Test with ID = {0}".FormatSafe(testData.FlrCalTestID));
                    }

                    // Tests linked to the Pre2013A log entry are skipped before their image query
                    // is ever run.
                    if (pre2013ALogEntryID != null && testData.LogEntryID == pre2013ALogEntryID) continue;
                    string entry = string.Empty;
                    // A test whose log entry has no long entry still gets a row, with "Cannot find
                    // entry" as its text.
                    if (testData.LogEntry.LogLongEntries == null)
                    {
                        entry = "Cannot find entry";
                    }
                    else
                    {
                        entry = testData.LogEntry.LogLongEntries.Description;
                    }

                    var dataValues = testData.Convert(iList);

                    // imageNames.ToList() runs the image lookup here; a test with no image records
                    // gets an empty list.
                    var viewableFlrTest = new SearchViewableFlrCalTest(imageNames.ToList(), entry, dataValues);
                    results.Add(viewableFlrTest);
                }
            }

            return results;
        }

		/// <summary>
		/// Gets viewable Optics cal tests.
		/// </summary>
		/// <returns>The viewable Optics cal tests.</returns>
		public List<SearchViewableOpticsCalTest> GetViewableOpticsTests()
        {
            // Same steps as GetViewableFlrTests, but it reads the OpticsCalTests table and filters
            // images by the optics test type code.
            var pre2013ALogEntryID = GetPre2013ALogEntryID();
            var iList = RepositorySet.Licenses.ValidObjectiveIDs;
            var query = from t in MainEntityDB.OpticsCalTests
                        select t;
            var results = new List<SearchViewableOpticsCalTest>();
            foreach (var testData in query)
            {
                if (iList.Contains(testData.ObjectiveID))
                {

                    // Image records are matched on both the test ID and the test type, because
                    // test IDs from different tables can be equal.
                    var imageNames = from inf in MainEntityDB.CalTestImageInfos
                                     where inf.CalTestID == testData.OpticsCalTestID && inf.CalTestTypeID == IcDbTypeConverter.Convert(CalTestTypeCode.OpticsCalTest)
                                     select IcDbTypeConverter.ConvertToCalTestImageStackIdentifier(inf.CalTestID, inf.CalTestImageSites.CalTestImageSiteFilePrefix, inf.CalTestImageSites.CalTestImageSiteFriendlyName, (CalTestImageTypeCode)inf.ImageTypeID, testData.DateTime, CalTestTypeCode.OpticsCalTest);
                    if (imageNames == null)
                    {
                        throw new CalTestImageNotFoundException("Image was not found for Optics Cal Test with ID = {0}".FormatSafe(testData.OpticsCalTestID));
                    }

                    if (pre2013ALogEntryID != null && testData.LogEntryID == pre2013ALogEntryID) continue;
                    string entry = string.Empty;
                    if (testData.LogEntry.LogLongEntries == null)
                    {
                        entry = "Cannot find entry";
                    }
                    else
                    {
                        entry = testData.LogEntry.LogLongEntries.Description;
                    }

                    var dataValues = testData.Convert(iList);

                    var viewableOpticsTest = new SearchViewableOpticsCalTest(imageNames.ToList(), entry, dataValues);
                    results.Add(viewableOpticsTest);
                }
            }

            return results;
        }

		/// <summary>
		/// Gets viewable Spatial cal tests.
		/// </summary>
		/// <returns>The viewable Spatial cal tests.</returns>
		public List<SearchViewableSpatialCalTest> GetViewableSpatialTests()
        {
            // Same steps as the FLR and optics versions; only the conversion differs, as noted
            // below.
            var pre2013ALogEntryID = GetPre2013ALogEntryID();
            var iList = RepositorySet.Licenses.ValidObjectiveIDs;
            var query = from t in MainEntityDB.SpatialCalTests
                        select t;
            var results = new List<SearchViewableSpatialCalTest>();
            foreach (var testData in query)
            {
                if (iList.Contains(testData.ObjectiveID))
                {
                    var imageNames = from inf in MainEntityDB.CalTestImageInfos
                                     where inf.CalTestID == testData.SpatialCalTestID && inf.CalTestTypeID == IcDbTypeConverter.Convert(CalTestTypeCode.SpatialCalTest)
                                     select IcDbTypeConverter.ConvertToCalTestImageStackIdentifier(inf.CalTestID, inf.CalTestImageSites.CalTestImageSiteFilePrefix, inf.CalTestImageSites.CalTestImageSiteFriendlyName, (CalTestImageTypeCode)inf.ImageTypeID, testData.DateTime, CalTestTypeCode.SpatialCalTest);

                    if (imageNames == null)
                    {
                        throw new CalTestImageNotFoundException("Image was not found for Optics Cal Test with ID = {0}".FormatSafe(testData.SpatialCalTestID));
                    }

                    if (pre2013ALogEntryID != null && testData.LogEntryID == pre2013ALogEntryID) continue;
                    string entry = string.Empty;
                    if (testData.LogEntry.LogLongEntries == null)
                    {
                        entry = "Cannot find entry";
                    }
                    else
                    {
                        entry = testData.LogEntry.LogLongEntries.Description;
                    }

                    // As in the other spatial methods, the current cube is supplied, since spatial
                    // rows store none.
                    var dataValues = testData.Convert(RepositorySet.Schedules.CurrentOpticsConfig.Cube, iList);

                    var viewableSpatialTest = new SearchViewableSpatialCalTest(imageNames.ToList(), entry, dataValues);
                    results.Add(viewableSpatialTest);
                }
            }

            return results;
        }

        /// <summary>
        /// Sends each known test type to its own table lookup; any other CalTestTypeCode throws
        /// UnexpectedCaseException.
        /// </summary>
        public DateTime GetCalTestDateTime(int calTestID, CalTestTypeCode calTestTypeCode)
        {
            switch (calTestTypeCode)
            {
                case CalTestTypeCode.FlrCalTest: return GetFlrCalTestDateTime(calTestID);
                case CalTestTypeCode.OpticsCalTest: return GetOpticsCalTestDateTime(calTestID);
                case CalTestTypeCode.SpatialCalTest: return GetSpatialCalTestDateTime(calTestID);
                default: throw new UnexpectedCaseException("calTestType {0} not expected".FormatSafe(calTestTypeCode));
            }
        }

        private DateTime GetFlrCalTestDateTime(int calTestID)
        {
            // First() throws InvalidOperationException when no FLR test has this ID.
            var result = (from c in MainEntityDB.FLRCalTests
                          where calTestID == c.FlrCalTestID
                          select c.DateTime).First();
            return result;
        }

        private DateTime GetOpticsCalTestDateTime(int calTestID)
        {
            // First() throws InvalidOperationException when no optics test has this ID.
            var result = (from c in MainEntityDB.OpticsCalTests
                          where calTestID == c.OpticsCalTestID
                          select c.DateTime).First();
            return result;
        }

        private DateTime GetSpatialCalTestDateTime(int calTestID)
        {
            // First() throws InvalidOperationException when no spatial test has this ID.
            var result = (from c in MainEntityDB.SpatialCalTests
                          where calTestID == c.SpatialCalTestID
                          select c.DateTime).First();
            return result;
        }

        /// <summary>
        /// minPref and maxPref are fractions of the image's pixel count. They set the lower and
        /// upper cut-off grey levels, which are then mapped through the matching colour image
        /// record's Scale and Bias.
        /// </summary>
        public DvColorRange GetColorCalTestMinMaxValues(float minPref, float maxPref, CalTestImageStackIdentifierState id)
        {
            int[] pixelValues;
            // Loads the 16-bit grey TIFF whose path is built from the identifier's test ID, test
            // type, image type and site file prefix.
            var image = Solletra.Drawing.FreeImages.Fi16Gray.FromFilename(ResUriMaker.Pather.CalTest(id.CalTestID, id.TestType, id.ImageType, ImageFileTypeCode.TiffGray16, id.CalTestImageSiteFilePrefix).LocalPath);
            int height = image.Height;
            int width = image.Width;
            // For 16 bits per pixel this is 65535, so the histogram below has 65536 bins and a
            // bin's index is the pixel value.
            int colorLevels = (int)Math.Pow(2, image.BitsPerPixel) - 1;
            pixelValues = new int[colorLevels + 1];
            for (int r = 0; r < height; r++)
            {
                for (int c = 0; c < width; c++)
                {
                    ushort pixVal = image.GetPixel(c, r);
                    // Builds the histogram: each pixel adds one to the bin for its grey value.
                    ++pixelValues[pixVal];
                }
            }
            // For a 100 by 100 image with minPref 0.01 and maxPref 0.99, the thresholds are 100
            // and 9900 pixels.
            float minPercent = minPref * height * width;
            float maxPercent = maxPref * height * width;
            int minPixelValue = 0;
            int maxPixelValue = colorLevels - 1;
            // normalize it to accumulate
            for (int i = 1; i < colorLevels - 1; i++)
            {
                // The running sum starts at bin 1. Afterwards bin k, for k from 1 to colorLevels -
                // 1, holds the count of pixels with values 1 to k. Bin 0 keeps its own count, and
                // the top bin is left unchanged.
                pixelValues[i + 1] = pixelValues[i + 1] + pixelValues[i];
            }

            // minPixelValue ends as the first index from 1 up whose running count exceeds
            // minPercent, because a hit at 0 leaves it 0 and the next hit replaces it. It stays 0
            // if none exceeds. maxPixelValue ends as the last index whose count is under
            // maxPercent, or colorLevels - 1 if none is.
            for (int i = 0; i < colorLevels; i++)
            {
                if (minPixelValue == 0 && pixelValues[i] > minPercent)
                {
                    minPixelValue = i;
                }
                if (pixelValues[i] < maxPercent)
                {
                    maxPixelValue = i;
                }
            }

            // Both codes are converted to their database IDs so the query below can compare them
            // with stored columns.
            var itid = IcDbTypeConverter.Convert(CalTestImageTypeCode.CalTestColor);
            var cttid = IcDbTypeConverter.Convert(id.TestType);
            // The Scale and Bias come from the colour image record that matches this test, test
            // type and site. FirstOrDefault gives null when there is no such record, and then
            // CalTestImageNotFoundException is thrown.
            var idskey = (from ii in MainEntityDB.CalTestImageInfos
                          select ii).Where(ii => ii.ImageTypeID == itid && ii.CalTestTypeID == cttid && ii.CalTestID == id.CalTestID
                              && ii.CalTestImageSites.CalTestImageSiteFilePrefix == id.CalTestImageSiteFilePrefix
                              && ii.CalTestImageSites.CalTestImageSiteFriendlyName == id.CalTestImageSiteFriendlyName)
                          .FirstOrDefault();
            if (idskey == null)
            {
                throw new CalTestImageNotFoundException("Image was not found for Cal Test with ID = {0}".FormatSafe(id.CalTestID));
            }
            // Each cut-off grey level is divided by Scale and has Bias added, in float arithmetic.
            // With min 1000, Scale 4 and Bias 10 this gives 260. Scale and Bias must have values,
            // or reading .Value throws InvalidOperationException.
            float a = minPixelValue / idskey.Scale.Value + idskey.Bias.Value;
            float b = maxPixelValue / idskey.Scale.Value + idskey.Bias.Value;

            return new DvColorRange(a, b);

        }
    }
}
