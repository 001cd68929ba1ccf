/*
 * Supplies the database schema update tied to the 2020B release. Four metrics tables,
 * BaOverlap12Metrics, BaOverlap13Metrics, BaOverlap23Metrics and BaOverlap123Metrics, each gain
 * six REAL columns: a mean and an integrated intensity for FLR1, FLR2 and FLR3. GetUpdateSpecs
 * yields a single DbUpdateSpec built by Get_2020Bnext1, which packs the work into an array of 72
 * one-statement delegates, each taking an IDbCommand and passing one SQL string to
 * ExecuteNonQuery. Per table the steps come in three phases: add the columns as nullable, fill
 * every existing row with -1, then tighten the columns to NOT NULL. The array order encodes that
 * sequence.
 */
using Solletra.IncuCyte.Models.Devices.Releases;
using System;
using System.Collections.Generic;
using System.Data;

namespace Solletra.IncuCyte.Models.Data.Management.DBs.Updaters.AlysJobDBs.ReleaseSpecs
{
  /// <summary>
  /// Implements UpdateSpecsProvider by exposing the release this update belongs to and the specs
  /// that make it up.
  /// </summary>
  public class ReleaseSpecs2020B : UpdateSpecsProvider
  {
    /// <summary>
    /// Expression-bodied, so a fresh IcRelease is built from the v2020B code on every read,
    /// including the read inside Get_2020Bnext1.
    /// </summary>
    public IcRelease Release => IcReleaseCode.v2020B.ToIcRelease();


    /// <summary>
    /// Iterator method: Get_2020Bnext1 does not run until the caller starts enumerating, and each
    /// new enumeration builds a new spec with a new action array.
    /// </summary>
    public IEnumerable<DbUpdateSpec> GetUpdateSpecs()
    {

      yield return Get_2020Bnext1();

    }


    /// <summary>
    /// Keeping exactly one SQL statement per delegate makes every step separately callable.
    /// </summary>
    private DbUpdateSpec Get_2020Bnext1()
    {
      // Layout of the array: for each table, six ADD COLUMN, then six UPDATE, then six ALTER
      // COLUMN; the tables follow in the order 12, 13, 23, 123.
      Action<IDbCommand>[] actions = new Action<IDbCommand>[]
      {
        (cmd) =>
        {

          // The new columns start nullable, because adding a NOT NULL column with no default fails
          // on a table that already holds rows.
          ExecuteNonQuery(cmd, "ALTER TABLE BaOverlap12Metrics ADD COLUMN FLR1MeanIntensity REAL;");
        },
        (cmd) =>
        {

          ExecuteNonQuery(cmd, "ALTER TABLE BaOverlap12Metrics ADD COLUMN FLR1IntegratedIntensity REAL;");
        },
        (cmd) =>
        {

          ExecuteNonQuery(cmd, "ALTER TABLE BaOverlap12Metrics ADD COLUMN FLR2MeanIntensity REAL;");
        },
        (cmd) =>
        {

          ExecuteNonQuery(cmd, "ALTER TABLE BaOverlap12Metrics ADD COLUMN FLR2IntegratedIntensity REAL;");
        },
        (cmd) =>
        {

          ExecuteNonQuery(cmd, "ALTER TABLE BaOverlap12Metrics ADD COLUMN FLR3MeanIntensity REAL;");
        },
        (cmd) =>
        {

          ExecuteNonQuery(cmd, "ALTER TABLE BaOverlap12Metrics ADD COLUMN FLR3IntegratedIntensity REAL;");
        },

        (cmd) =>
        {

          // Backfills every existing row, as there is no WHERE clause, so no NULL remains in the
          // new columns before the NOT NULL change below. On an empty table it simply updates
          // nothing.
          ExecuteNonQuery(cmd, "UPDATE BaOverlap12Metrics SET FLR1MeanIntensity = -1;");
        },
        (cmd) =>
        {

          ExecuteNonQuery(cmd, "UPDATE BaOverlap12Metrics SET FLR1IntegratedIntensity = -1;");
        },
        (cmd) =>
        {

          ExecuteNonQuery(cmd, "UPDATE BaOverlap12Metrics SET FLR2MeanIntensity = -1;");
        },
        (cmd) =>
        {

          ExecuteNonQuery(cmd, "UPDATE BaOverlap12Metrics SET FLR2IntegratedIntensity = -1;");
        },
        (cmd) =>
        {

          ExecuteNonQuery(cmd, "UPDATE BaOverlap12Metrics SET FLR3MeanIntensity = -1;");
        },
        (cmd) =>
        {

          ExecuteNonQuery(cmd, "UPDATE BaOverlap12Metrics SET FLR3IntegratedIntensity = -1;");
        },

        (cmd) =>
        {

          // Must come after the six UPDATEs above, since tightening to NOT NULL fails while any
          // row still holds NULL in the column.
          ExecuteNonQuery(cmd, "ALTER TABLE BaOverlap12Metrics ALTER COLUMN FLR1MeanIntensity REAL NOT NULL;");
        },
        (cmd) =>
        {
          ExecuteNonQuery(cmd, "ALTER TABLE BaOverlap12Metrics ALTER COLUMN FLR1IntegratedIntensity REAL NOT NULL;");
        },
        (cmd) =>
        {

          ExecuteNonQuery(cmd, "ALTER TABLE BaOverlap12Metrics ALTER COLUMN FLR2MeanIntensity REAL NOT NULL;");
        },
        (cmd) =>
        {

          ExecuteNonQuery(cmd, "ALTER TABLE BaOverlap12Metrics ALTER COLUMN FLR2IntegratedIntensity REAL NOT NULL;");
        },
        (cmd) =>
        {

          ExecuteNonQuery(cmd, "ALTER TABLE BaOverlap12Metrics ALTER COLUMN FLR3MeanIntensity REAL NOT NULL;");
        },
        (cmd) =>
        {

          ExecuteNonQuery(cmd, "ALTER TABLE BaOverlap12Metrics ALTER COLUMN FLR3IntegratedIntensity REAL NOT NULL;");
        },


        (cmd) =>
        {

          // The same three-phase sequence repeats for BaOverlap13Metrics, with column names and
          // types matching the BaOverlap12Metrics block exactly.
          ExecuteNonQuery(cmd, "ALTER TABLE BaOverlap13Metrics ADD COLUMN FLR1MeanIntensity REAL;");
        },
        (cmd) =>
        {

          ExecuteNonQuery(cmd, "ALTER TABLE BaOverlap13Metrics ADD COLUMN FLR1IntegratedIntensity REAL;");
        },
        (cmd) =>
        {

          ExecuteNonQuery(cmd, "ALTER TABLE BaOverlap13Metrics ADD COLUMN FLR2MeanIntensity REAL;");
        },
        (cmd) =>
        {

          ExecuteNonQuery(cmd, "ALTER TABLE BaOverlap13Metrics ADD COLUMN FLR2IntegratedIntensity REAL;");
        },
        (cmd) =>
        {

          ExecuteNonQuery(cmd, "ALTER TABLE BaOverlap13Metrics ADD COLUMN FLR3MeanIntensity REAL;");
        },
        (cmd) =>
        {

          ExecuteNonQuery(cmd, "ALTER TABLE BaOverlap13Metrics ADD COLUMN FLR3IntegratedIntensity REAL;");
        },

        (cmd) =>
        {

          // As with the first table, this fill has to precede the ALTER COLUMN statements for
          // BaOverlap13Metrics that follow.
          ExecuteNonQuery(cmd, "UPDATE BaOverlap13Metrics SET FLR1MeanIntensity = -1;");
        },
        (cmd) =>
        {

          ExecuteNonQuery(cmd, "UPDATE BaOverlap13Metrics SET FLR1IntegratedIntensity = -1;");
        },
        (cmd) =>
        {

          ExecuteNonQuery(cmd, "UPDATE BaOverlap13Metrics SET FLR2MeanIntensity = -1;");
        },
        (cmd) =>
        {

          ExecuteNonQuery(cmd, "UPDATE BaOverlap13Metrics SET FLR2IntegratedIntensity = -1;");
        },
        (cmd) =>
        {

          ExecuteNonQuery(cmd, "UPDATE BaOverlap13Metrics SET FLR3MeanIntensity = -1;");
        },
        (cmd) =>
        {

          ExecuteNonQuery(cmd, "UPDATE BaOverlap13Metrics SET FLR3IntegratedIntensity = -1;");
        },

        (cmd) =>
        {

          ExecuteNonQuery(cmd, "ALTER TABLE BaOverlap13Metrics ALTER COLUMN FLR1MeanIntensity REAL NOT NULL;");
        },
        (cmd) =>
        {
          ExecuteNonQuery(cmd, "ALTER TABLE BaOverlap13Metrics ALTER COLUMN FLR1IntegratedIntensity REAL NOT NULL;");
        },
        (cmd) =>
        {

          ExecuteNonQuery(cmd, "ALTER TABLE BaOverlap13Metrics ALTER COLUMN FLR2MeanIntensity REAL NOT NULL;");
        },
        (cmd) =>
        {

          ExecuteNonQuery(cmd, "ALTER TABLE BaOverlap13Metrics ALTER COLUMN FLR2IntegratedIntensity REAL NOT NULL;");
        },
        (cmd) =>
        {

          ExecuteNonQuery(cmd, "ALTER TABLE BaOverlap13Metrics ALTER COLUMN FLR3MeanIntensity REAL NOT NULL;");
        },
        (cmd) =>
        {

          ExecuteNonQuery(cmd, "ALTER TABLE BaOverlap13Metrics ALTER COLUMN FLR3IntegratedIntensity REAL NOT NULL;");
        },


        (cmd) =>
        {

          // The third table, BaOverlap23Metrics, gets the identical six columns, backfill and NOT
          // NULL steps.
          ExecuteNonQuery(cmd, "ALTER TABLE BaOverlap23Metrics ADD COLUMN FLR1MeanIntensity REAL;");
        },
        (cmd) =>
        {

          ExecuteNonQuery(cmd, "ALTER TABLE BaOverlap23Metrics ADD COLUMN FLR1IntegratedIntensity REAL;");
        },
        (cmd) =>
        {

          ExecuteNonQuery(cmd, "ALTER TABLE BaOverlap23Metrics ADD COLUMN FLR2MeanIntensity REAL;");
        },
        (cmd) =>
        {

          ExecuteNonQuery(cmd, "ALTER TABLE BaOverlap23Metrics ADD COLUMN FLR2IntegratedIntensity REAL;");
        },
        (cmd) =>
        {

          ExecuteNonQuery(cmd, "ALTER TABLE BaOverlap23Metrics ADD COLUMN FLR3MeanIntensity REAL;");
        },
        (cmd) =>
        {

          ExecuteNonQuery(cmd, "ALTER TABLE BaOverlap23Metrics ADD COLUMN FLR3IntegratedIntensity REAL;");
        },

        (cmd) =>
        {

          ExecuteNonQuery(cmd, "UPDATE BaOverlap23Metrics SET FLR1MeanIntensity = -1;");
        },
        (cmd) =>
        {

          ExecuteNonQuery(cmd, "UPDATE BaOverlap23Metrics SET FLR1IntegratedIntensity = -1;");
        },
        (cmd) =>
        {

          ExecuteNonQuery(cmd, "UPDATE BaOverlap23Metrics SET FLR2MeanIntensity = -1;");
        },
        (cmd) =>
        {

          ExecuteNonQuery(cmd, "UPDATE BaOverlap23Metrics SET FLR2IntegratedIntensity = -1;");
        },
        (cmd) =>
        {

          ExecuteNonQuery(cmd, "UPDATE BaOverlap23Metrics SET FLR3MeanIntensity = -1;");
        },
        (cmd) =>
        {

          ExecuteNonQuery(cmd, "UPDATE BaOverlap23Metrics SET FLR3IntegratedIntensity = -1;");
        },

        (cmd) =>
        {

          // Placed after all six BaOverlap23Metrics UPDATEs for the same reason as in the first
          // block.
          ExecuteNonQuery(cmd, "ALTER TABLE BaOverlap23Metrics ALTER COLUMN FLR1MeanIntensity REAL NOT NULL;");
        },
        (cmd) =>
        {
          ExecuteNonQuery(cmd, "ALTER TABLE BaOverlap23Metrics ALTER COLUMN FLR1IntegratedIntensity REAL NOT NULL;");
        },
        (cmd) =>
        {

          ExecuteNonQuery(cmd, "ALTER TABLE BaOverlap23Metrics ALTER COLUMN FLR2MeanIntensity REAL NOT NULL;");
        },
        (cmd) =>
        {

          ExecuteNonQuery(cmd, "ALTER TABLE BaOverlap23Metrics ALTER COLUMN FLR2IntegratedIntensity REAL NOT NULL;");
        },
        (cmd) =>
        {

          ExecuteNonQuery(cmd, "ALTER TABLE BaOverlap23Metrics ALTER COLUMN FLR3MeanIntensity REAL NOT NULL;");
        },
        (cmd) =>
        {

          ExecuteNonQuery(cmd, "ALTER TABLE BaOverlap23Metrics ALTER COLUMN FLR3IntegratedIntensity REAL NOT NULL;");
        },


        (cmd) =>
        {

          // The last table, BaOverlap123Metrics; its final ALTER closes the array at 18 actions
          // per table, 72 in all.
          ExecuteNonQuery(cmd, "ALTER TABLE BaOverlap123Metrics ADD COLUMN FLR1MeanIntensity REAL;");
        },
        (cmd) =>
        {

          ExecuteNonQuery(cmd, "ALTER TABLE BaOverlap123Metrics ADD COLUMN FLR1IntegratedIntensity REAL;");
        },
        (cmd) =>
        {

          ExecuteNonQuery(cmd, "ALTER TABLE BaOverlap123Metrics ADD COLUMN FLR2MeanIntensity REAL;");
        },
        (cmd) =>
        {

          ExecuteNonQuery(cmd, "ALTER TABLE BaOverlap123Metrics ADD COLUMN FLR2IntegratedIntensity REAL;");
        },
        (cmd) =>
        {

          ExecuteNonQuery(cmd, "ALTER TABLE BaOverlap123Metrics ADD COLUMN FLR3MeanIntensity REAL;");
        },
        (cmd) =>
        {

          ExecuteNonQuery(cmd, "ALTER TABLE BaOverlap123Metrics ADD COLUMN FLR3IntegratedIntensity REAL;");
        },

        (cmd) =>
        {

          // Each column is set in its own UPDATE rather than one UPDATE with six assignments,
          // keeping one statement per delegate like the rest of the array.
          ExecuteNonQuery(cmd, "UPDATE BaOverlap123Metrics SET FLR1MeanIntensity = -1;");
        },
        (cmd) =>
        {

          ExecuteNonQuery(cmd, "UPDATE BaOverlap123Metrics SET FLR1IntegratedIntensity = -1;");
        },
        (cmd) =>
        {

          ExecuteNonQuery(cmd, "UPDATE BaOverlap123Metrics SET FLR2MeanIntensity = -1;");
        },
        (cmd) =>
        {

          ExecuteNonQuery(cmd, "UPDATE BaOverlap123Metrics SET FLR2IntegratedIntensity = -1;");
        },
        (cmd) =>
        {

          ExecuteNonQuery(cmd, "UPDATE BaOverlap123Metrics SET FLR3MeanIntensity = -1;");
        },
        (cmd) =>
        {

          ExecuteNonQuery(cmd, "UPDATE BaOverlap123Metrics SET FLR3IntegratedIntensity = -1;");
        },

        (cmd) =>
        {

          ExecuteNonQuery(cmd, "ALTER TABLE BaOverlap123Metrics ALTER COLUMN FLR1MeanIntensity REAL NOT NULL;");
        },
        (cmd) =>
        {
          ExecuteNonQuery(cmd, "ALTER TABLE BaOverlap123Metrics ALTER COLUMN FLR1IntegratedIntensity REAL NOT NULL;");
        },
        (cmd) =>
        {

          ExecuteNonQuery(cmd, "ALTER TABLE BaOverlap123Metrics ALTER COLUMN FLR2MeanIntensity REAL NOT NULL;");
        },
        (cmd) =>
        {

          ExecuteNonQuery(cmd, "ALTER TABLE BaOverlap123Metrics ALTER COLUMN FLR2IntegratedIntensity REAL NOT NULL;");
        },
        (cmd) =>
        {

          ExecuteNonQuery(cmd, "ALTER TABLE BaOverlap123Metrics ALTER COLUMN FLR3MeanIntensity REAL NOT NULL;");
        },
        (cmd) =>
        {

          ExecuteNonQuery(cmd, "ALTER TABLE BaOverlap123Metrics ALTER COLUMN FLR3IntegratedIntensity REAL NOT NULL;");
        }
      };

      // Packages the 72 actions with the labels "2020B", "next" and 1, and with the IcRelease read
      // from Release.
      return new DbUpdateSpec("2020B", "next", 1, actions, Release);
    }

  }


}
