/*
 * Builds the schema update steps 3 to 10 for the "2020A" release and the "iR2_One" key, each as a
 * DbUpdateSpec holding its step number, an array of SQL statements and Release. Each statement is
 * a lambda that passes the supplied IDbCommand and its SQL text to ExecuteNonQuery, so nothing
 * touches the database until the spec's actions are invoked. Steps 3 to 6 move numbered per-color
 * columns (Color1…, Color2…, Color3…) into child tables keyed by ColorChannelTypeID. Step 7 moves
 * color calibration rows under a per-scan key, and steps 8 and 9 replace ColorPosition columns
 * with ColorChannelType ones. Later steps expect the schema left by earlier ones: step 9 renames
 * the column step 7 created, and step 10 replaces the foreign key step 7 added, so the steps must
 * run in ascending order.
 */
using System;
using System.Data;
using Solletra.IncuCyte.Models.Devices.Releases;

namespace Solletra.IncuCyte.Models.Data.Management.DBs.Updaters.IncuCyteDBs.ReleaseSpecs
{
    public partial class ReleaseSpecs2020A: UpdateSpecsProvider
    {

        #region Methods

        /// <summary>
        /// Step 10 drops the foreign key that step 7 added to VesselScanColorCalValSets. It then
        /// adds one over the same (VesselId, ScanDateTime) pair referencing VesselScans, so the
        /// link itself is unchanged and only the constraint name differs. The drop only succeeds if
        /// step 7 ran and created the old name.
        /// </summary>
        DbUpdateSpec Get_2020AiR2_One10()
        {
            return new DbUpdateSpec("2020A", "iR2_One", 10,
                new Action<IDbCommand>[]
                {
                    cmd => ExecuteNonQuery(cmd, "ALTER TABLE VesselScanColorCalValSets DROP CONSTRAINT FK_VesselScanColorCalValSets_VesselID;"),
                    cmd => ExecuteNonQuery(cmd, "ALTER TABLE VesselScanColorCalValSets ADD CONSTRAINT FK_VesselScanColorCalValSets_VesselScans FOREIGN KEY (VesselId,ScanDateTime) REFERENCES VesselScans(VesselId,ScanDateTime);"),
                }, Release);
        }

        /// <summary>
        /// Step 9 swaps the ColorPositionID column for ColorChannelTypeID in three tables and keeps
        /// every value as it is. For example, a row with ColorPositionID 2 ends with
        /// ColorChannelTypeID 2.
        /// </summary>
        DbUpdateSpec Get_2020AiR2_One9()
        {
            // Each table follows the same order. The new column is added as nullable so existing
            // rows can take it, the old value is copied, the old column is dropped, and the new
            // column is tightened to NOT NULL once every row has a value. For LayoutVesselColors
            // and VesselScanColorCalValSets, the primary key is dropped before the old column goes
            // and is rebuilt over ColorChannelTypeID at the end. Step 7 shows the latter key
            // included ColorPositionID, and a column can't be dropped while a constraint uses it.
            // CubeCubeColors has no key step here.
            return new DbUpdateSpec("2020A", "iR2_One", 9,
                new Action<IDbCommand>[]
                {
                    cmd => ExecuteNonQuery(cmd, "ALTER TABLE CubeCubeColors ADD ColorChannelTypeID INT NULL;"),
                    cmd => ExecuteNonQuery(cmd, "UPDATE CubeCubeColors SET ColorChannelTypeID = ColorPositionID;"),
                    cmd => ExecuteNonQuery(cmd, "ALTER TABLE CubeCubeColors DROP COLUMN ColorPositionID;"),
                    cmd => ExecuteNonQuery(cmd, "ALTER TABLE CubeCubeColors ALTER COLUMN ColorChannelTypeID INT NOT NULL;"),

                    cmd => ExecuteNonQuery(cmd, "ALTER TABLE LayoutVesselColors DROP CONSTRAINT PK_LayoutVesselColors;"),
                    cmd => ExecuteNonQuery(cmd, "ALTER TABLE LayoutVesselColors ADD ColorChannelTypeID INT NULL;"),
                    cmd => ExecuteNonQuery(cmd, "UPDATE LayoutVesselColors SET ColorChannelTypeID = ColorPositionID;"),
                    cmd => ExecuteNonQuery(cmd, "ALTER TABLE LayoutVesselColors DROP COLUMN ColorPositionID;"),
                    cmd => ExecuteNonQuery(cmd, "ALTER TABLE LayoutVesselColors ALTER COLUMN ColorChannelTypeID INT NOT NULL;"),                    
                    cmd => ExecuteNonQuery(cmd, "ALTER TABLE LayoutVesselColors ADD CONSTRAINT PK_LayoutVesselColors PRIMARY KEY(LayoutID, VesselID, ColorChannelTypeID);"),

                    cmd => ExecuteNonQuery(cmd, "ALTER TABLE VesselScanColorCalValSets DROP CONSTRAINT PK_VesselScanColorCalValSets;"),
                    cmd => ExecuteNonQuery(cmd, "ALTER TABLE VesselScanColorCalValSets ADD ColorChannelTypeID INT NULL;"),
                    cmd => ExecuteNonQuery(cmd, "UPDATE VesselScanColorCalValSets SET ColorChannelTypeID = ColorPositionID;"),
                    cmd => ExecuteNonQuery(cmd, "ALTER TABLE VesselScanColorCalValSets DROP COLUMN ColorPositionID;"),
                    cmd => ExecuteNonQuery(cmd, "ALTER TABLE VesselScanColorCalValSets ALTER COLUMN ColorChannelTypeID INT NOT NULL;"),
                    cmd => ExecuteNonQuery(cmd, "ALTER TABLE VesselScanColorCalValSets ADD CONSTRAINT PK_VesselScanColorCalValSets PRIMARY KEY(VesselID, ScanDateTime, ColorChannelTypeID);"),                    

                }, Release);
        }

        /// <summary>
        /// Step 8 renames the two color columns of VesselUnmixes and AlysJobUnmixes:
        /// SubtractFromColorPositionID becomes RecipientColorChannelTypeID, and
        /// SubtractColorPositionID becomes ContributorColorChannelTypeID. For example, a row with
        /// SubtractColorPositionID 1 and SubtractFromColorPositionID 2 ends as contributor 1,
        /// recipient 2, which is the same shape as the pairs step 5 writes.
        /// </summary>
        DbUpdateSpec Get_2020AiR2_One8()
        {
            // Each table runs the same sequence as step 9, but for two columns at once. The key is
            // dropped, both new columns are added as nullable and filled by copying, the old pair
            // is dropped, both are set NOT NULL, and the key is rebuilt as owner ID, contributor,
            // recipient. Setting NOT NULL before the copy would fail on any existing row, and
            // rebuilding the key earlier would fail because key columns must not allow nulls.
            return new DbUpdateSpec("2020A", "iR2_One", 8, 
                 new Action<IDbCommand>[]
                 {
                     cmd => ExecuteNonQuery(cmd, "ALTER TABLE VesselUnmixes DROP CONSTRAINT PK_VesselUnmixes;"),
                     cmd => ExecuteNonQuery(cmd, "ALTER TABLE VesselUnmixes ADD RecipientColorChannelTypeID INT NULL;"),
                     cmd => ExecuteNonQuery(cmd, "ALTER TABLE VesselUnmixes ADD ContributorColorChannelTypeID INT NULL;"),
                     cmd => ExecuteNonQuery(cmd, "UPDATE VesselUnmixes SET RecipientColorChannelTypeID = SubtractFromColorPositionID;"),
                     cmd => ExecuteNonQuery(cmd, "UPDATE VesselUnmixes SET ContributorColorChannelTypeID = SubtractColorPositionID;"),
                     cmd => ExecuteNonQuery(cmd, "ALTER TABLE VesselUnmixes DROP COLUMN SubtractFromColorPositionID;"),
                     cmd => ExecuteNonQuery(cmd, "ALTER TABLE VesselUnmixes DROP COLUMN SubtractColorPositionID;"),
                     cmd => ExecuteNonQuery(cmd, "ALTER TABLE VesselUnmixes ALTER COLUMN RecipientColorChannelTypeID INT NOT NULL;"),
                     cmd => ExecuteNonQuery(cmd, "ALTER TABLE VesselUnmixes ALTER COLUMN ContributorColorChannelTypeID INT NOT NULL;"),
                     cmd => ExecuteNonQuery(cmd, "ALTER TABLE VesselUnmixes ADD CONSTRAINT PK_VesselUnmixes PRIMARY KEY(VesselID, ContributorColorChannelTypeID, RecipientColorChannelTypeID);"),

                     cmd => ExecuteNonQuery(cmd, "ALTER TABLE AlysJobUnmixes DROP CONSTRAINT PK_AlysJobUnmixes;"),
                     cmd => ExecuteNonQuery(cmd, "ALTER TABLE AlysJobUnmixes ADD RecipientColorChannelTypeID INT NULL;"),
                     cmd => ExecuteNonQuery(cmd, "ALTER TABLE AlysJobUnmixes ADD ContributorColorChannelTypeID INT NULL;"),
                     cmd => ExecuteNonQuery(cmd, "UPDATE AlysJobUnmixes SET RecipientColorChannelTypeID = SubtractFromColorPositionID;"),
                     cmd => ExecuteNonQuery(cmd, "UPDATE AlysJobUnmixes SET ContributorColorChannelTypeID = SubtractColorPositionID;"),
                     cmd => ExecuteNonQuery(cmd, "ALTER TABLE AlysJobUnmixes DROP COLUMN SubtractFromColorPositionID;"),
                     cmd => ExecuteNonQuery(cmd, "ALTER TABLE AlysJobUnmixes DROP COLUMN SubtractColorPositionID;"),
                     cmd => ExecuteNonQuery(cmd, "ALTER TABLE AlysJobUnmixes ALTER COLUMN RecipientColorChannelTypeID INT NOT NULL;"),
                     cmd => ExecuteNonQuery(cmd, "ALTER TABLE AlysJobUnmixes ALTER COLUMN ContributorColorChannelTypeID INT NOT NULL;"),
                     cmd => ExecuteNonQuery(cmd, "ALTER TABLE AlysJobUnmixes ADD CONSTRAINT PK_AlysJobUnmixes PRIMARY KEY(AlysJobID, ContributorColorChannelTypeID, RecipientColorChannelTypeID);"),


                 }, Release);
        }

        /// <summary>
        /// Step 7 replaces ColorCalValSets with VesselScanColorCalValSets, whose rows are tied by
        /// foreign key to a (VesselID, ScanDateTime) row in VesselScans. It copies every row across
        /// with the same column values.
        /// </summary>
        DbUpdateSpec Get_2020AiR2_One7()
        {
            // The primary key of VesselScans is rebuilt over (VesselID, ScanDateTime) before the
            // new foreign key is added, because a foreign key must reference a primary or unique
            // key over exactly those columns. The copy runs after both new constraints exist.
            // Every old row must therefore match an existing scan and be unique per (VesselID,
            // ScanDateTime, ColorPositionID), or the INSERT fails. ColorCalValSets is dropped only
            // after the INSERT has read it.
            return new DbUpdateSpec("2020A", "iR2_One", 7,
                   new Action<IDbCommand>[]
                   {
                        cmd => ExecuteNonQuery(cmd, "ALTER TABLE ColorCalValSets DROP CONSTRAINT FK_ColorCalVals_VesselID;"),
                        cmd => ExecuteNonQuery(cmd, "ALTER TABLE VesselScans DROP CONSTRAINT PK_VesselScans;"),
                        cmd => ExecuteNonQuery(cmd, "ALTER TABLE VesselScans ADD CONSTRAINT PK_VesselScans PRIMARY KEY(VesselID, ScanDateTime);"),
                        cmd => ExecuteNonQuery(cmd, "Create table VesselScanColorCalValSets(VesselID INT NOT NULL,ScanDateTime DateTime NOT NULL,ColorPositionID INT NOT NULL,Scale REAL NOT NULL,Bias REAL NOT NULL,NoiseStd REAL NOT NULL);"),
                        cmd => ExecuteNonQuery(cmd, "ALTER TABLE VesselScanColorCalValSets ADD CONSTRAINT PK_VesselScanColorCalValSets PRIMARY KEY (VesselID, ScanDateTime, ColorPositionID);"),
                        cmd => ExecuteNonQuery(cmd, "ALTER TABLE VesselScanColorCalValSets ADD CONSTRAINT FK_VesselScanColorCalValSets_VesselID FOREIGN KEY (VesselId,ScanDateTime) REFERENCES VesselScans(VesselId,ScanDateTime);"),
                        cmd => ExecuteNonQuery(cmd, "INSERT INTO VesselScanColorCalValSets (VesselID, ScanDateTime, ColorPositionID, Scale, Bias, NoiseStd) SELECT VesselID, ScanDateTime, ColorPositionID, Scale, Bias, NoiseStd FROM ColorCalValSets;"),
                        cmd => ExecuteNonQuery(cmd, "DROP TABLE ColorCalValSets;"),
                   }, Release);
        }

        /// <summary>
        /// Step 6 moves the three sets of per-color columns on AlysJobs (on flag, name, and
        /// background image width and height) into AlysJobColors, with one row per job and channel.
        /// </summary>
        DbUpdateSpec Get_2020AiR2_One6()
        {
            // Each INSERT … SELECT copies every AlysJobs row once under a fixed channel number, so
            // a job gets three rows whatever its flags. For example, job 42 with Color1On 1,
            // Color2On 0 and Color3On 1 yields (42, 1, 1, …), (42, 2, 0, …) and (42, 3, 1, …).
            // IsOn is NOT NULL, so a null flag makes its INSERT fail, while names and image sizes
            // may stay null. The twelve old columns are dropped only after all three copies, since
            // each SELECT reads them.
            return new DbUpdateSpec("2020A", "iR2_One", 6,
                   new Action<IDbCommand>[]
                   {
                       cmd => ExecuteNonQuery(cmd, "CREATE TABLE AlysJobColors (AlysJobID INT NOT NULL,ColorChannelTypeID INT NOT NULL,IsOn BIT NOT NULL,Name NVARCHAR(50) NULL,BackgroundImage_Width_pixels INT NULL,BackgroundImage_Height_pixels INT NULL);"),
                       cmd => ExecuteNonQuery(cmd, "ALTER TABLE AlysJobColors ADD CONSTRAINT PK_AlysJobColors PRIMARY KEY (AlysJobID, ColorChannelTypeID);"),
                       cmd => ExecuteNonQuery(cmd, "ALTER TABLE AlysJobColors ADD CONSTRAINT FK_AlysJobColors_AlysJobs FOREIGN KEY (AlysJobID) REFERENCES AlysJobs(AlysJobID);"),
                       cmd => ExecuteNonQuery(cmd, "INSERT INTO AlysJobColors (AlysJobID, ColorChannelTypeID, IsOn, Name, BackgroundImage_Width_pixels, BackgroundImage_Height_pixels) SELECT AlysJobID, 1, Color1On, Color1Name, C1BgImage_Width_pixels, C1BgImage_Height_pixels FROM AlysJobs;"),
                       cmd => ExecuteNonQuery(cmd, "INSERT INTO AlysJobColors (AlysJobID, ColorChannelTypeID, IsOn, Name, BackgroundImage_Width_pixels, BackgroundImage_Height_pixels) SELECT AlysJobID, 2, Color2On, Color2Name, C2BgImage_Width_pixels, C2BgImage_Height_pixels FROM AlysJobs;"),
                       cmd => ExecuteNonQuery(cmd, "INSERT INTO AlysJobColors (AlysJobID, ColorChannelTypeID, IsOn, Name, BackgroundImage_Width_pixels, BackgroundImage_Height_pixels) SELECT AlysJobID, 3, Color3On, Color3Name, C3BgImage_Width_pixels, C3BgImage_Height_pixels FROM AlysJobs;"),
                       cmd => ExecuteNonQuery(cmd, "ALTER TABLE AlysJobs DROP COLUMN Color1On;"),
                       cmd => ExecuteNonQuery(cmd, "ALTER TABLE AlysJobs DROP COLUMN Color2On;"),
                       cmd => ExecuteNonQuery(cmd, "ALTER TABLE AlysJobs DROP COLUMN Color3On;"),
                       cmd => ExecuteNonQuery(cmd, "ALTER TABLE AlysJobs DROP COLUMN Color1Name;"),
                       cmd => ExecuteNonQuery(cmd, "ALTER TABLE AlysJobs DROP COLUMN Color2Name;"),
                       cmd => ExecuteNonQuery(cmd, "ALTER TABLE AlysJobs DROP COLUMN Color3Name;"),
                       cmd => ExecuteNonQuery(cmd, "ALTER TABLE AlysJobs DROP COLUMN C1BgImage_Width_pixels;"),
                       cmd => ExecuteNonQuery(cmd, "ALTER TABLE AlysJobs DROP COLUMN C2BgImage_Width_pixels;"),
                       cmd => ExecuteNonQuery(cmd, "ALTER TABLE AlysJobs DROP COLUMN C3BgImage_Width_pixels;"),
                       cmd => ExecuteNonQuery(cmd, "ALTER TABLE AlysJobs DROP COLUMN C1BgImage_Height_pixels;"),
                       cmd => ExecuteNonQuery(cmd, "ALTER TABLE AlysJobs DROP COLUMN C2BgImage_Height_pixels;"),
                       cmd => ExecuteNonQuery(cmd, "ALTER TABLE AlysJobs DROP COLUMN C3BgImage_Height_pixels;")
                   },
                   Release);
        }

        /// <summary>
        /// Step 5 moves the unmix ratios of ProcDefImageStacks into ProcDefImageStackUnmixes, keyed
        /// by stack, contributor channel and recipient channel.
        /// </summary>
        DbUpdateSpec Get_2020AiR2_One5()
        {
            // Two rows are written per stack: Color1Unmix as contributor 1 into recipient 2, and
            // Color2Unmix as contributor 2 into recipient 1. For example, a stack with Color1Unmix
            // 0.1 and Color2Unmix 0.05 gets (id, 1, 2, 0.1) and (id, 2, 1, 0.05). Value_ratio is
            // NOT NULL, so a null source value fails that INSERT. Color3Unmix, HasPhase and
            // HasColor1 to HasColor3 are dropped without being copied into any table in this step.
            return new DbUpdateSpec("2020A", "iR2_One", 5,
                   new Action<IDbCommand>[]
                   {
                       cmd => ExecuteNonQuery(cmd, "CREATE TABLE ProcDefImageStackUnmixes (ProcDefImageStackID INT NOT NULL, ContributorColorChannelTypeID INT NOT NULL, RecipientColorChannelTypeID INT NOT NULL, Value_ratio REAL NOT NULL);"),
                       cmd => ExecuteNonQuery(cmd, "ALTER TABLE ProcDefImageStackUnmixes ADD CONSTRAINT PK_ProcDefImageStackUnmixes PRIMARY KEY (ProcDefImageStackID, ContributorColorChannelTypeID, RecipientColorChannelTypeID);"),
                       cmd => ExecuteNonQuery(cmd, "ALTER TABLE ProcDefImageStackUnmixes ADD CONSTRAINT FK_ProcDefImageStackUnmixes_ProcDefImageStacks FOREIGN KEY (ProcDefImageStackID) REFERENCES ProcDefImageStacks(ProcDefImageStackID);"),
                       cmd => ExecuteNonQuery(cmd, "INSERT INTO ProcDefImageStackUnmixes (ProcDefImageStackID, ContributorColorChannelTypeID, RecipientColorChannelTypeID, Value_ratio) SELECT ProcDefImageStackID, 1, 2, Color1Unmix FROM ProcDefImageStacks;"),
                       cmd => ExecuteNonQuery(cmd, "INSERT INTO ProcDefImageStackUnmixes (ProcDefImageStackID, ContributorColorChannelTypeID, RecipientColorChannelTypeID, Value_ratio) SELECT ProcDefImageStackID, 2, 1, Color2Unmix FROM ProcDefImageStacks;"),
                       cmd => ExecuteNonQuery(cmd, "ALTER TABLE ProcDefImageStacks DROP COLUMN Color1Unmix;"),
                       cmd => ExecuteNonQuery(cmd, "ALTER TABLE ProcDefImageStacks DROP COLUMN Color2Unmix;"),
                       cmd => ExecuteNonQuery(cmd, "ALTER TABLE ProcDefImageStacks DROP COLUMN Color3Unmix;"),
                       cmd => ExecuteNonQuery(cmd, "ALTER TABLE ProcDefImageStacks DROP COLUMN HasPhase;"),
                       cmd => ExecuteNonQuery(cmd, "ALTER TABLE ProcDefImageStacks DROP COLUMN HasColor1;"),
                       cmd => ExecuteNonQuery(cmd, "ALTER TABLE ProcDefImageStacks DROP COLUMN HasColor2;"),
                       cmd => ExecuteNonQuery(cmd, "ALTER TABLE ProcDefImageStacks DROP COLUMN HasColor3;")
                   },
                   Release);
        }

        /// <summary>
        /// Step 4 moves the three ColorNOn flags of ProcDefImageStackSets into
        /// ProcDefImageStackSetColors, with one row per set for each of channels 1 to 3.
        /// </summary>
        DbUpdateSpec Get_2020AiR2_One4()
        {
            // The new table's key and foreign key exist before the copies, so each set must yield
            // exactly one row per channel. IsOn is NOT NULL, so a null flag fails that INSERT. The
            // old flag columns are dropped last because the three copies read them.
            return new DbUpdateSpec("2020A", "iR2_One", 4,
                   new Action<IDbCommand>[]
                   {
                       cmd => ExecuteNonQuery(cmd, "CREATE TABLE ProcDefImageStackSetColors  (ProcDefImageStackSetID INT NOT NULL,ColorChannelTypeID INT NOT NULL,IsOn BIT NOT NULL);"),
                       cmd => ExecuteNonQuery(cmd, "ALTER TABLE ProcDefImageStackSetColors ADD CONSTRAINT PK_ProcDefImageStackSetColors PRIMARY KEY (ProcDefImageStackSetID, ColorChannelTypeID);"),
                       cmd => ExecuteNonQuery(cmd, "ALTER TABLE ProcDefImageStackSetColors ADD CONSTRAINT FK_ProcDefImageStackSetColors_ProcDefImageStackSets FOREIGN KEY (ProcDefImageStackSetID) REFERENCES ProcDefImageStackSets(ProcDefImageStackSetID);"),
                       cmd => ExecuteNonQuery(cmd, "INSERT INTO ProcDefImageStackSetColors (ProcDefImageStackSetID, ColorChannelTypeID, IsOn) SELECT ProcDefImageStackSetID, 1, Color1On FROM ProcDefImageStackSets;"),
                       cmd => ExecuteNonQuery(cmd, "INSERT INTO ProcDefImageStackSetColors (ProcDefImageStackSetID, ColorChannelTypeID, IsOn) SELECT ProcDefImageStackSetID, 2, Color2On FROM ProcDefImageStackSets;"),
                       cmd => ExecuteNonQuery(cmd, "INSERT INTO ProcDefImageStackSetColors (ProcDefImageStackSetID, ColorChannelTypeID, IsOn) SELECT ProcDefImageStackSetID, 3, Color3On FROM ProcDefImageStackSets;"),
                       cmd => ExecuteNonQuery(cmd, "ALTER TABLE ProcDefImageStackSets DROP COLUMN Color1On;"),
                       cmd => ExecuteNonQuery(cmd, "ALTER TABLE ProcDefImageStackSets DROP COLUMN Color2On;"),
                       cmd => ExecuteNonQuery(cmd, "ALTER TABLE ProcDefImageStackSets DROP COLUMN Color3On;")
                   },
                   Release);
        }

        /// <summary>
        /// Step 3 moves Color1ObjectName to Color3ObjectName of ProcDefs into ProcDefColors, one
        /// row per definition and channel, with channel N taking ColorNObjectName.
        /// </summary>
        DbUpdateSpec Get_2020AiR2_One3()
        {
            // ObjectName is nullable, so every ProcDefs row yields three rows even when a name is
            // null. For example, a definition with only Color1ObjectName set gets a named row for
            // channel 1 and null names for channels 2 and 3. The source columns are dropped after
            // the three INSERTs that read them.
            return new DbUpdateSpec("2020A", "iR2_One", 3,
                   new Action<IDbCommand>[]
                   {
                       cmd => ExecuteNonQuery(cmd, "CREATE TABLE ProcDefColors (ProcDefID INT NOT NULL,ColorChannelTypeID INT NOT NULL,ObjectName NVARCHAR(50) NULL);"),
                       cmd => ExecuteNonQuery(cmd, "ALTER TABLE ProcDefColors ADD CONSTRAINT PK_ProcDefColors PRIMARY KEY (ProcDefID, ColorChannelTypeID);"),
                       cmd => ExecuteNonQuery(cmd, "ALTER TABLE ProcDefColors ADD CONSTRAINT FK_ProcDefColors_ProcDefs FOREIGN KEY (ProcDefID) REFERENCES ProcDefs(ProcDefID);"),
                       cmd => ExecuteNonQuery(cmd, "INSERT INTO ProcDefColors (ProcDefID, ColorChannelTypeID, ObjectName) SELECT ProcDefID, 1, Color1ObjectName FROM ProcDefs;"),
                       cmd => ExecuteNonQuery(cmd, "INSERT INTO ProcDefColors (ProcDefID, ColorChannelTypeID, ObjectName) SELECT ProcDefID, 2, Color2ObjectName FROM ProcDefs;"),
                       cmd => ExecuteNonQuery(cmd, "INSERT INTO ProcDefColors (ProcDefID, ColorChannelTypeID, ObjectName) SELECT ProcDefID, 3, Color3ObjectName FROM ProcDefs;"),
                       cmd => ExecuteNonQuery(cmd, "ALTER TABLE ProcDefs DROP COLUMN Color1ObjectName;"),
                       cmd => ExecuteNonQuery(cmd, "ALTER TABLE ProcDefs DROP COLUMN Color2ObjectName;"),
                       cmd => ExecuteNonQuery(cmd, "ALTER TABLE ProcDefs DROP COLUMN Color3ObjectName;")
                   },
                   Release);
        }
        #endregion // Methods
    }
}
