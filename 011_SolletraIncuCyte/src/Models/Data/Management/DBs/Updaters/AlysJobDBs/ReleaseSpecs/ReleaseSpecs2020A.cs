/*
 * Provides the ordered schema upgrades for the 2020A release of the job database. Each
 * DbUpdateSpec carries the release label, a branch name, a sequence number within that branch, and
 * an array of actions that run SQL through one shared IDbCommand. GetUpdateSpecs yields the specs
 * in a fixed order that differs from the order the methods are written in. Later specs rely on
 * earlier ones: next 6 renames a column that next 3 created, and next 8 creates tables that next 3
 * and next 7 only alter when they already exist.
 */
using System;
using System.Collections.Generic;
using System.Data;
using Solletra.IncuCyte.Models.Devices.Releases;

namespace Solletra.IncuCyte.Models.Data.Management.DBs.Updaters.AlysJobDBs.ReleaseSpecs
{
	/// <summary>
	/// Every spec it builds receives the same Release value, so all of them belong to the 2020A
	/// release.
	/// </summary>
	public class ReleaseSpecs2020A : UpdateSpecsProvider
	{
		/// <summary>
		/// Iterator that builds each spec only when the caller asks for it. The yield order is the
		/// dependency order, so a new spec must be placed after every spec whose tables or columns
		/// it uses. Sequence numbers count up separately per branch: next runs 1 to 8,
		/// processingmodel runs 1 to 2, and iR2_One and main have one each.
		/// </summary>
		public IEnumerable<DbUpdateSpec> GetUpdateSpecs()
		{
			// Runs first and creates BaColor3Metrics, which no later spec here touches.
			yield return Get_2020Air2_1();
			yield return Get_2020Anext1();
			yield return Get_2020Anext2();
			yield return Get_2020Anext3();
			yield return Get_2020Anext4();
			yield return Get_2020Anext5();
			yield return Get_2020Anext6();
			// The processingmodel branch is interleaved with next, so it runs after next 6 and
			// before next 7.
			yield return Get_2020ADynamicProcessingModel1();
			yield return Get_2020Anext7();
			yield return Get_2020ADynamicProcessingModel2();
			// main 1 sits between processingmodel 2 and next 8, so the JobTasks columns it adds
			// exist before next 8 adds its foreign keys to JobTasks.
			yield return Get_2020Amain1();
			yield return Get_2020Anext8();
		}

		/// <summary>
		/// Adds three nullable columns to JobTasks without a backfill, so rows that already exist
		/// keep NULL in all three.
		/// </summary>
		private DbUpdateSpec Get_2020Amain1()
		{
			return new DbUpdateSpec("2020A", "main", 1, new Action<IDbCommand>[] {
				cmd => ExecuteNonQuery(cmd, "ALTER TABLE JobTasks ADD SaveDuration_sec REAL NULL;"),
				cmd => ExecuteNonQuery(cmd, "ALTER TABLE JobTasks ADD ProcessorID INT NULL;"),
				cmd => ExecuteNonQuery(cmd, "ALTER TABLE JobTasks ADD SaveAttemptCount INT NULL;") },
				Release);
		}

		/// <summary>
		/// All of this spec's work sits in a single action, so each table and its constraints are
		/// created together or skipped together. A database that already held SphBrightFieldMetrics
		/// got four Color3 columns from next 3 and BrightfieldIntensity from next 7. A database
		/// without the table skipped those steps, and this CREATE now adds the table with all 20
		/// columns, so both paths end with the same shape.
		/// </summary>
		private DbUpdateSpec Get_2020Anext8()
		{
			return new DbUpdateSpec("2020A", "next", 8, new Action<IDbCommand>[] {
				cmd =>
				{
					if (!HasTable(cmd, "SphBrightFieldMetrics"))
					{
						ExecuteNonQuery(cmd, "CREATE TABLE SphBrightFieldMetrics(JobTaskID INT NOT NULL,Color1MeanIntensity REAL NOT NULL,Color1TotalIntegratedIntensity REAL NOT NULL,Color2MeanIntensity REAL NOT NULL,Color2TotalIntegratedIntensity REAL NOT NULL,Count INT NOT NULL,LargestObjectArea REAL NOT NULL,MeanEccentricity REAL NOT NULL,ProcessedArea_umSq REAL NOT NULL,TotalArea_umSq REAL NOT NULL,LargestObjectColor1MeanIntensity REAL NOT NULL,LargestObjectColor2MeanIntensity REAL NOT NULL,LargestObjectColor1TotalIntegratedIntensity REAL NOT NULL,LargestObjectColor2TotalIntegratedIntensity REAL NOT NULL,BrightFieldType INT NOT NULL,Color3MeanIntensity REAL NOT NULL,Color3TotalIntegratedIntensity REAL NOT NULL,LargestObjectColor3MeanIntensity REAL NOT NULL,LargestObjectColor3TotalIntegratedIntensity REAL NOT NULL,BrightfieldIntensity REAL NOT NULL);");
						// The composite key allows several rows per job task, one for each
						// BrightFieldType value. The Color1 and Color2 tables below allow only one
						// row per JobTaskID.
						ExecuteNonQuery(cmd, "ALTER TABLE SphBrightFieldMetrics ADD CONSTRAINT PK_SphBrightFieldMetrics PRIMARY KEY(JobTaskID, BrightFieldType)");
						// Needs JobTasks with a JobTaskID key already present, and rejects any
						// later row whose JobTaskID is not in JobTasks.
						ExecuteNonQuery(cmd, "ALTER TABLE SphBrightFieldMetrics ADD CONSTRAINT FK_SphBrightFieldMetrics_JobTasks FOREIGN KEY (JobTaskID) REFERENCES JobTasks(JobTaskID);");
					}
					// Each table is checked on its own, so a database that has only some of the
					// three gets just the missing ones.
					if (!HasTable(cmd, "SphColor1Metrics"))
					{
						ExecuteNonQuery(cmd, "CREATE TABLE SphColor1Metrics(JobTaskID INT NOT NULL,Count INT NOT NULL,LargestObjectArea REAL NOT NULL,MeanEccentricity REAL NOT NULL,MeanIntensity REAL NOT NULL,ProcessedArea_umSq REAL NOT NULL,TotalArea_umSq REAL NOT NULL,TotalIntegratedIntensity REAL NOT NULL);");
						ExecuteNonQuery(cmd, "ALTER TABLE SphColor1Metrics ADD CONSTRAINT PK_SphColor1Metrics PRIMARY KEY(JobTaskID)");
						ExecuteNonQuery(cmd, "ALTER TABLE SphColor1Metrics ADD CONSTRAINT FK_SphColor1Metrics_JobTasks FOREIGN KEY (JobTaskID) REFERENCES JobTasks(JobTaskID);");
					}
					if (!HasTable(cmd, "SphColor2Metrics"))
					{
						ExecuteNonQuery(cmd, "CREATE TABLE SphColor2Metrics(JobTaskID INT NOT NULL,Count INT NOT NULL,LargestObjectArea REAL NOT NULL,MeanEccentricity REAL NOT NULL,MeanIntensity REAL NOT NULL,ProcessedArea_umSq REAL NOT NULL,TotalArea_umSq REAL NOT NULL,TotalIntegratedIntensity REAL NOT NULL);");
						ExecuteNonQuery(cmd, "ALTER TABLE SphColor2Metrics ADD CONSTRAINT PK_SphColor2Metrics PRIMARY KEY(JobTaskID)");
						ExecuteNonQuery(cmd, "ALTER TABLE SphColor2Metrics ADD CONSTRAINT FK_SphColor2Metrics_JobTasks FOREIGN KEY (JobTaskID) REFERENCES JobTasks(JobTaskID);");
					}
				} },
				Release);
		}

		/// <summary>
		/// Adds one nullable column with no backfill.
		/// </summary>
		private DbUpdateSpec Get_2020ADynamicProcessingModel2()
		{
			return new DbUpdateSpec("2020A", "processingmodel", 2, new Action<IDbCommand>[] {
				cmd => ExecuteNonQuery(cmd, "ALTER TABLE JobTasks ADD ConcurrentProcessorCount INT NULL;") },
				Release);
		}

		/// <summary>
		/// Adds a NOT NULL column in three steps: add it as nullable, fill every row, then tighten
		/// it. Adding a NOT NULL column with no default directly fails on a table that has rows.
		/// Each step has its own guard, so all three are skipped when the table is absent, and next
		/// 8 then creates the column as part of the table.
		/// </summary>
		private DbUpdateSpec Get_2020Anext7()
		{
			return new DbUpdateSpec("2020A", "next", 7, new Action<IDbCommand>[] {
				cmd =>
				{
					if (HasTable(cmd, "SphBrightFieldMetrics"))
					{
						ExecuteNonQuery(cmd, "ALTER TABLE SphBrightFieldMetrics ADD BrightfieldIntensity REAL NULL;");
					}
				},
				cmd =>
				{
					if (HasTable(cmd, "SphBrightFieldMetrics"))
					{
						// Sets every existing row to 0 so that the ALTER COLUMN to NOT NULL in the
						// next action finds no NULLs.
						ExecuteNonQuery(cmd, "UPDATE SphBrightFieldMetrics SET BrightfieldIntensity = 0;");
					}
				},
				cmd =>
				{
					if (HasTable(cmd, "SphBrightFieldMetrics"))
					{
						ExecuteNonQuery(cmd, "ALTER TABLE SphBrightFieldMetrics ALTER COLUMN BrightfieldIntensity REAL NOT NULL;");
					}
				} },
				Release);
		}

		/// <summary>
		/// Adds one nullable column with no backfill.
		/// </summary>
		private DbUpdateSpec Get_2020ADynamicProcessingModel1()
		{
			return new DbUpdateSpec("2020A", "processingmodel", 1, new Action<IDbCommand>[] {
				cmd => ExecuteNonQuery(cmd, "ALTER TABLE JobTasks ADD MemoryUsage_MB INT NULL;") },
				Release);
		}

		/// <summary>
		/// Renames LargestObjectAreaa, created by next 3, to LargestObjectArea by copying. The four
		/// steps must run in this order. Dropping the old column before the UPDATE would lose its
		/// values, and tightening to NOT NULL before the copy would fail on rows that still hold
		/// NULL. None of the steps checks whether the table exists, because next 3 creates it
		/// without a condition.
		/// </summary>
		private DbUpdateSpec Get_2020Anext6()
		{
			return new DbUpdateSpec("2020A", "next", 6, new Action<IDbCommand>[] {
				cmd => ExecuteNonQuery(cmd, "ALTER TABLE SphColor3Metrics ADD LargestObjectArea REAL NULL;"),
				cmd => ExecuteNonQuery(cmd, "UPDATE SphColor3Metrics SET LargestObjectArea = LargestObjectAreaa;"),
				cmd => ExecuteNonQuery(cmd, "ALTER TABLE SphColor3Metrics ALTER COLUMN LargestObjectArea REAL NOT NULL;"),
				cmd => ExecuteNonQuery(cmd, "ALTER TABLE SphColor3Metrics DROP COLUMN LargestObjectAreaa;") },
				Release);
		}

		/// <summary>
		/// Creates SwColor3Metrics and then adds its primary key and its foreign key to JobTasks as
		/// separate statements.
		/// </summary>
		private DbUpdateSpec Get_2020Anext5()
		{
			return new DbUpdateSpec("2020A", "next", 5, new Action<IDbCommand>[] {
				cmd => ExecuteNonQuery(cmd, "CREATE TABLE SwColor3Metrics(JobTaskID INT NOT NULL,WoundCount INT NOT NULL,TotalCount INT NOT NULL,WoundConfluence REAL NOT NULL,WoundCellsArea_umSq REAL NOT NULL,TotalCellsArea_umSq REAL NOT NULL);"),
				cmd => ExecuteNonQuery(cmd, "ALTER TABLE SwColor3Metrics ADD CONSTRAINT PK_SwColor3Metrics PRIMARY KEY (JobTaskID);"),
				cmd => ExecuteNonQuery(cmd, "ALTER TABLE SwColor3Metrics ADD CONSTRAINT FK_SwColor3Metrics_JobTasks FOREIGN KEY (JobTaskID) REFERENCES JobTasks(JobTaskID);") },
				Release);
		}

		/// <summary>
		/// Creates two tables with identical columns, Top and Bottom, and gives each its own
		/// primary key and a foreign key to JobTasks.
		/// </summary>
		private DbUpdateSpec Get_2020Anext4()
		{
			return new DbUpdateSpec("2020A", "next", 4, new Action<IDbCommand>[] {
				cmd => ExecuteNonQuery(cmd, "CREATE TABLE ChemoColor3TopMetrics(JobTaskID INT NOT NULL,Count INT NOT NULL,MeanEccentricity REAL NOT NULL,MeanIntensity REAL NOT NULL,TotalIntegratedIntensity REAL NOT NULL,ProcessedArea_umSq REAL NOT NULL,Confluence_Percent REAL NOT NULL);"),
				cmd => ExecuteNonQuery(cmd, "ALTER TABLE ChemoColor3TopMetrics ADD CONSTRAINT PK_ChemoColor3TopMetrics PRIMARY KEY (JobTaskID);"),
				cmd => ExecuteNonQuery(cmd, "ALTER TABLE ChemoColor3TopMetrics ADD CONSTRAINT FK_ChemoColor3TopMetrics_JobTasks FOREIGN KEY (JobTaskID) REFERENCES JobTasks(JobTaskID);"),
				cmd => ExecuteNonQuery(cmd, "CREATE TABLE ChemoColor3BottomMetrics(JobTaskID INT NOT NULL,Count INT NOT NULL,MeanEccentricity REAL NOT NULL,MeanIntensity REAL NOT NULL,TotalIntegratedIntensity REAL NOT NULL,ProcessedArea_umSq REAL NOT NULL,Confluence_Percent REAL NOT NULL);"),
				cmd => ExecuteNonQuery(cmd, "ALTER TABLE ChemoColor3BottomMetrics ADD CONSTRAINT PK_ChemoColor3BottomMetrics PRIMARY KEY (JobTaskID);"),
				cmd => ExecuteNonQuery(cmd, "ALTER TABLE ChemoColor3BottomMetrics ADD CONSTRAINT FK_ChemoColor3BottomMetrics_JobTasks FOREIGN KEY (JobTaskID) REFERENCES JobTasks(JobTaskID);") },
				Release);
		}

		/// <summary>
		/// First creates SphColor3Metrics without a condition, using the column name
		/// LargestObjectAreaa that next 6 later renames. It then adds four Color3 columns to
		/// SphBrightFieldMetrics with the same add, fill, NOT NULL pattern. All four adds run
		/// before any fill, and all fills run before any ALTER COLUMN.
		/// </summary>
		private DbUpdateSpec Get_2020Anext3()
		{
			return new DbUpdateSpec("2020A", "next", 3, new Action<IDbCommand>[] {
				cmd => ExecuteNonQuery(cmd, "CREATE TABLE SphColor3Metrics(JobTaskID INT NOT NULL,Count INT NOT NULL,LargestObjectAreaa REAL NOT NULL,MeanEccentricity REAL NOT NULL,MeanIntensity REAL NOT NULL,ProcessedArea_umSq REAL NOT NULL,TotalArea_umSq REAL NOT NULL,TotalIntegratedIntensity REAL NOT NULL);"),
				cmd => ExecuteNonQuery(cmd, "ALTER TABLE SphColor3Metrics ADD CONSTRAINT PK_SphColor3Metrics PRIMARY KEY (JobTaskID);"),
				cmd => ExecuteNonQuery(cmd, "ALTER TABLE SphColor3Metrics ADD CONSTRAINT FK_SphColor3Metrics_JobTasks FOREIGN KEY (JobTaskID) REFERENCES JobTasks(JobTaskID);"),
				cmd => 
				{
					// This guard is repeated in each action, so a database without
					// SphBrightFieldMetrics skips all twelve column steps. next 8 then creates the
					// table with these columns already in it.
					if (HasTable(cmd, "SphBrightFieldMetrics"))
					{
						ExecuteNonQuery(cmd, "ALTER TABLE SphBrightFieldMetrics ADD Color3MeanIntensity REAL NULL;");
					}
				},
				cmd =>
				{
					if (HasTable(cmd, "SphBrightFieldMetrics"))
					{
						ExecuteNonQuery(cmd, "ALTER TABLE SphBrightFieldMetrics ADD Color3TotalIntegratedIntensity REAL NULL;");
					}
				},
				cmd =>
				{
					if (HasTable(cmd, "SphBrightFieldMetrics"))
					{
						ExecuteNonQuery(cmd, "ALTER TABLE SphBrightFieldMetrics ADD LargestObjectColor3MeanIntensity REAL NULL;");
					}
				},
				cmd =>
				{
					if (HasTable(cmd, "SphBrightFieldMetrics"))
					{
						ExecuteNonQuery(cmd, "ALTER TABLE SphBrightFieldMetrics ADD LargestObjectColor3TotalIntegratedIntensity REAL NULL;");
					}
				},
				cmd =>
				{
					if (HasTable(cmd, "SphBrightFieldMetrics"))
					{
						// Filling with 0 must happen before the matching ALTER COLUMN further
						// down, or that ALTER COLUMN fails on rows that still hold NULL.
						ExecuteNonQuery(cmd, "UPDATE SphBrightFieldMetrics SET Color3MeanIntensity = 0;");
					}
				},
				cmd =>
				{
					if (HasTable(cmd, "SphBrightFieldMetrics"))
					{
						ExecuteNonQuery(cmd, "UPDATE SphBrightFieldMetrics SET Color3TotalIntegratedIntensity = 0;");
					}
				},
				cmd =>
				{
					if (HasTable(cmd, "SphBrightFieldMetrics"))
					{
						ExecuteNonQuery(cmd, "UPDATE SphBrightFieldMetrics SET LargestObjectColor3MeanIntensity = 0;");
					}
				},
				cmd =>
				{
					if (HasTable(cmd, "SphBrightFieldMetrics"))
					{
						ExecuteNonQuery(cmd, "UPDATE SphBrightFieldMetrics SET LargestObjectColor3TotalIntegratedIntensity = 0;");
					}
				},
				cmd =>
				{
					if (HasTable(cmd, "SphBrightFieldMetrics"))
					{
						// Each tightening step assumes the matching fill step above has already
						// run.
						ExecuteNonQuery(cmd, "ALTER TABLE SphBrightFieldMetrics ALTER COLUMN Color3MeanIntensity REAL NOT NULL;");
					}
				},
				cmd =>
				{
					if (HasTable(cmd, "SphBrightFieldMetrics"))
					{
						ExecuteNonQuery(cmd, "ALTER TABLE SphBrightFieldMetrics ALTER COLUMN Color3TotalIntegratedIntensity REAL NOT NULL;");
					}
				},
				cmd =>
				{
					if (HasTable(cmd, "SphBrightFieldMetrics"))
					{
						ExecuteNonQuery(cmd, "ALTER TABLE SphBrightFieldMetrics ALTER COLUMN LargestObjectColor3MeanIntensity REAL NOT NULL;");
					}
				},
				cmd =>
				{
					if (HasTable(cmd, "SphBrightFieldMetrics"))
					{
						ExecuteNonQuery(cmd, "ALTER TABLE SphBrightFieldMetrics ALTER COLUMN LargestObjectColor3TotalIntegratedIntensity REAL NOT NULL;");
					}
				} },
				Release);
		}

		/// <summary>
		/// Replaces BaCrossChannelMetrics with four overlap tables. Each table gets its primary key
		/// and its foreign key before the data moves. Only BaOverlap12Metrics receives the old
		/// rows, and the other three start empty. The INSERT must come before the DROP, or the data
		/// is gone. Because the keys already exist, a JobTaskID that repeats in the source, or one
		/// that is missing from JobTasks, makes the INSERT fail.
		/// </summary>
		private DbUpdateSpec Get_2020Anext2()
		{
			return new DbUpdateSpec("2020A", "next", 2, new Action<IDbCommand>[] {
				cmd => ExecuteNonQuery(cmd, "CREATE TABLE BaOverlap12Metrics(JobTaskID INT NOT NULL,Count INT NOT NULL,Confluence_Percent REAL NOT NULL,ProcessedArea_umSq REAL NOT NULL);"),
				cmd => ExecuteNonQuery(cmd, "CREATE TABLE BaOverlap13Metrics(JobTaskID INT NOT NULL,Count INT NOT NULL,Confluence_Percent REAL NOT NULL,ProcessedArea_umSq REAL NOT NULL);"),
				cmd => ExecuteNonQuery(cmd, "CREATE TABLE BaOverlap23Metrics(JobTaskID INT NOT NULL,Count INT NOT NULL,Confluence_Percent REAL NOT NULL,ProcessedArea_umSq REAL NOT NULL);"),
				cmd => ExecuteNonQuery(cmd, "CREATE TABLE BaOverlap123Metrics(JobTaskID INT NOT NULL,Count INT NOT NULL,Confluence_Percent REAL NOT NULL,ProcessedArea_umSq REAL NOT NULL);"),
				cmd => ExecuteNonQuery(cmd, "ALTER TABLE BaOverlap12Metrics ADD CONSTRAINT PK_BaOverlap12Metrics PRIMARY KEY (JobTaskID);"),
				cmd => ExecuteNonQuery(cmd, "ALTER TABLE BaOverlap12Metrics ADD CONSTRAINT FK_BaOverlap12Metrics_JobTasks FOREIGN KEY (JobTaskID) REFERENCES JobTasks(JobTaskID);"),
				cmd => ExecuteNonQuery(cmd, "ALTER TABLE BaOverlap13Metrics ADD CONSTRAINT PK_BaOverlap13Metrics PRIMARY KEY (JobTaskID);"),
				cmd => ExecuteNonQuery(cmd, "ALTER TABLE BaOverlap13Metrics ADD CONSTRAINT FK_BaOverlap13Metrics_JobTasks FOREIGN KEY (JobTaskID) REFERENCES JobTasks(JobTaskID);"),
				cmd => ExecuteNonQuery(cmd, "ALTER TABLE BaOverlap23Metrics ADD CONSTRAINT PK_BaOverlap23Metrics PRIMARY KEY (JobTaskID);"),
				cmd => ExecuteNonQuery(cmd, "ALTER TABLE BaOverlap23Metrics ADD CONSTRAINT FK_BaOverlap23Metrics_JobTasks FOREIGN KEY (JobTaskID) REFERENCES JobTasks(JobTaskID);"),
				cmd => ExecuteNonQuery(cmd, "ALTER TABLE BaOverlap123Metrics ADD CONSTRAINT PK_BaOverlap123Metrics PRIMARY KEY (JobTaskID);"),
				cmd => ExecuteNonQuery(cmd, "ALTER TABLE BaOverlap123Metrics ADD CONSTRAINT FK_BaOverlap123Metrics_JobTasks FOREIGN KEY (JobTaskID) REFERENCES JobTasks(JobTaskID);"),
				cmd => ExecuteNonQuery(cmd, "INSERT INTO BaOverlap12Metrics (JobTaskID, Count, Confluence_Percent, ProcessedArea_umSq) SELECT JobTaskID, Count, Confluence_Percent, ProcessedArea_umSq FROM BaCrossChannelMetrics;"),
				cmd => ExecuteNonQuery(cmd, "DROP TABLE BaCrossChannelMetrics;") },
				Release);
		}

		/// <summary>
		/// Adds four SubPopMetrics columns with the add, fill, NOT NULL pattern and no table check.
		/// The BIT gate column and the three intensity columns are all set to 0 before they are
		/// tightened.
		/// </summary>
		private DbUpdateSpec Get_2020Anext1()
		{
			return new DbUpdateSpec("2020A", "next", 1, new Action<IDbCommand>[] {
				cmd => ExecuteNonQuery(cmd, "ALTER TABLE SubPopMetrics ADD FLR3MeanIntensityGate BIT NULL;"),
				cmd => ExecuteNonQuery(cmd, "ALTER TABLE SubPopMetrics ADD MeanFLR3Intensity_au REAL NULL;"),
				cmd => ExecuteNonQuery(cmd, "ALTER TABLE SubPopMetrics ADD MeanFLR3IntegratedIntensity_au REAL NULL;"),
				cmd => ExecuteNonQuery(cmd, "ALTER TABLE SubPopMetrics ADD TotalFLR3IntegratedIntensity_au REAL NULL;"),
				cmd => ExecuteNonQuery(cmd, "UPDATE SubPopMetrics SET FLR3MeanIntensityGate=0;"),
				cmd => ExecuteNonQuery(cmd, "UPDATE SubPopMetrics SET MeanFLR3Intensity_au=0;"),
				cmd => ExecuteNonQuery(cmd, "UPDATE SubPopMetrics SET MeanFLR3IntegratedIntensity_au=0;"),
				cmd => ExecuteNonQuery(cmd, "UPDATE SubPopMetrics SET TotalFLR3IntegratedIntensity_au=0;"),
				cmd => ExecuteNonQuery(cmd, "ALTER TABLE SubPopMetrics ALTER COLUMN FLR3MeanIntensityGate BIT NOT NULL;"),
				cmd => ExecuteNonQuery(cmd, "ALTER TABLE SubPopMetrics ALTER COLUMN MeanFLR3Intensity_au REAL NOT NULL;"),
				cmd => ExecuteNonQuery(cmd, "ALTER TABLE SubPopMetrics ALTER COLUMN MeanFLR3IntegratedIntensity_au REAL NOT NULL;"),
				cmd => ExecuteNonQuery(cmd, "ALTER TABLE SubPopMetrics ALTER COLUMN TotalFLR3IntegratedIntensity_au REAL NOT NULL;") },
				Release);
		}

		/// <summary>
		/// Declares the primary key inline in CREATE TABLE, then adds the foreign key to JobTasks
		/// in a second action.
		/// </summary>
		private DbUpdateSpec Get_2020Air2_1()
		{
			return new DbUpdateSpec("2020A", "iR2_One", 1, new Action<IDbCommand>[] {
				cmd => ExecuteNonQuery(cmd, "CREATE TABLE BaColor3Metrics(JobTaskID INT NOT NULL CONSTRAINT PK_BaColor3Metrics PRIMARY KEY,Count INT NOT NULL,MeanEccentricity REAL NOT NULL,MeanIntensity REAL NOT NULL,TotalIntegratedIntensity REAL NOT NULL,ProcessedArea_umSq REAL NOT NULL,Confluence_Percent REAL NOT NULL);"),
				cmd => ExecuteNonQuery(cmd, "ALTER TABLE BaColor3Metrics ADD CONSTRAINT FK_BaColor3Metrics_JobTasks FOREIGN KEY (JobTaskID) REFERENCES JobTasks(JobTaskID);") },
				Release);
		}

		/// <summary>
		/// Passed to every spec above, and it builds a new IcRelease from the v2020A code on each
		/// access.
		/// </summary>
		public IcRelease Release { get { return IcReleaseCode.v2020A.ToIcRelease(); } }
	}
}
