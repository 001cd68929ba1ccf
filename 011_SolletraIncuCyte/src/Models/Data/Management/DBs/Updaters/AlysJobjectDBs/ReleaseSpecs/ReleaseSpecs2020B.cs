/*
 * Adds FLR1, FLR2 and FLR3 integrated-intensity columns to BaCrossChannelObjects,
 * BaCrossChannel13Objects, BaCrossChannel23Objects and BaCrossChannel123Objects and makes them
 * non-nullable, all as one step tied to the v2020B release. GetUpdateSpecs yields only that step,
 * which Get_2020Bnext1 builds. Its actions run in array order against one command. For each table,
 * the three columns are first added as nullable REAL; then each column in turn has its nulls set
 * to 0 and is altered to NOT NULL.
 */
using System;
using System.Collections.Generic;
using System.Data;
using Solletra.IncuCyte.Models.Devices.Releases;

namespace Solletra.IncuCyte.Models.Data.Management.DBs.Updaters.AlysJobjectDBs.ReleaseSpecs
{
    public class ReleaseSpecs2020B : UpdateSpecsProvider
    {
        /// <summary>
        /// Expression-bodied, so ToIcRelease runs each time Release is read.
        /// </summary>
        public IcRelease Release => IcReleaseCode.v2020B.ToIcRelease();

        public IEnumerable<DbUpdateSpec> GetUpdateSpecs()
        {
            yield return Get_2020Bnext1();
        }

        /// <summary>
        /// No action here checks for the table or column first; each statement is issued as
        /// written.
        /// </summary>
        private DbUpdateSpec Get_2020Bnext1()
        {
            return new DbUpdateSpec(
                "2020B",
                "next",
                1,
                new Action<IDbCommand>[]
                {
                    cmd =>
                    {
                        // Rows already in the table have no value for the new columns, so the
                        // columns start nullable and are tightened only after being filled.
                        ExecuteNonQuery(cmd, "ALTER TABLE BaCrossChannelObjects ADD COLUMN FLR1IntegratedIntensity REAL;");
                    },
                    cmd =>
                    {
                        ExecuteNonQuery(cmd, "ALTER TABLE BaCrossChannelObjects ADD COLUMN FLR2IntegratedIntensity REAL;");
                    },
                    cmd =>
                    {
                        ExecuteNonQuery(cmd, "ALTER TABLE BaCrossChannelObjects ADD COLUMN FLR3IntegratedIntensity REAL;");
                    },
                    cmd =>
                    {
                        // The fill and the NOT NULL change share one action, so the constraint is
                        // applied right after the nulls are cleared. The WHERE clause leaves set
                        // values alone: a NULL becomes 0, while a row holding 5.2 keeps 5.2.
                        ExecuteNonQuery(cmd, "UPDATE BaCrossChannelObjects SET FLR1IntegratedIntensity = 0 WHERE FLR1IntegratedIntensity IS NULL;");
                        ExecuteNonQuery(cmd, "ALTER TABLE BaCrossChannelObjects ALTER COLUMN FLR1IntegratedIntensity REAL NOT NULL;");
                    },
                    cmd =>
                    {
                        ExecuteNonQuery(cmd, "UPDATE BaCrossChannelObjects SET FLR2IntegratedIntensity = 0 WHERE FLR2IntegratedIntensity IS NULL;");
                        ExecuteNonQuery(cmd, "ALTER TABLE BaCrossChannelObjects ALTER COLUMN FLR2IntegratedIntensity REAL NOT NULL;");
                    },
                    cmd =>
                    {
                        ExecuteNonQuery(cmd, "UPDATE BaCrossChannelObjects SET FLR3IntegratedIntensity = 0 WHERE FLR3IntegratedIntensity IS NULL;");
                        ExecuteNonQuery(cmd, "ALTER TABLE BaCrossChannelObjects ALTER COLUMN FLR3IntegratedIntensity REAL NOT NULL;");
                    },
                    cmd =>
                    {
                        // BaCrossChannel13Objects repeats the same add, fill and tighten sequence
                        // as BaCrossChannelObjects.
                        ExecuteNonQuery(cmd, "ALTER TABLE BaCrossChannel13Objects ADD COLUMN FLR1IntegratedIntensity REAL;");
                    },
                    cmd =>
                    {
                        ExecuteNonQuery(cmd, "ALTER TABLE BaCrossChannel13Objects ADD COLUMN FLR2IntegratedIntensity REAL;");
                    },
                    cmd =>
                    {
                        ExecuteNonQuery(cmd, "ALTER TABLE BaCrossChannel13Objects ADD COLUMN FLR3IntegratedIntensity REAL;");
                    },
                    cmd =>
                    {
                        ExecuteNonQuery(cmd, "UPDATE BaCrossChannel13Objects SET FLR1IntegratedIntensity = 0 WHERE FLR1IntegratedIntensity IS NULL;");
                        ExecuteNonQuery(cmd, "ALTER TABLE BaCrossChannel13Objects ALTER COLUMN FLR1IntegratedIntensity REAL NOT NULL;");
                    },
                    cmd =>
                    {
                        ExecuteNonQuery(cmd, "UPDATE BaCrossChannel13Objects SET FLR2IntegratedIntensity = 0 WHERE FLR2IntegratedIntensity IS NULL;");
                        ExecuteNonQuery(cmd, "ALTER TABLE BaCrossChannel13Objects ALTER COLUMN FLR2IntegratedIntensity REAL NOT NULL;");
                    },
                    cmd =>
                    {
                        ExecuteNonQuery(cmd, "UPDATE BaCrossChannel13Objects SET FLR3IntegratedIntensity = 0 WHERE FLR3IntegratedIntensity IS NULL;");
                        ExecuteNonQuery(cmd, "ALTER TABLE BaCrossChannel13Objects ALTER COLUMN FLR3IntegratedIntensity REAL NOT NULL;");
                    },
                    cmd =>
                    {
                        // The same sequence follows for BaCrossChannel23Objects.
                        ExecuteNonQuery(cmd, "ALTER TABLE BaCrossChannel23Objects ADD COLUMN FLR1IntegratedIntensity REAL;");
                    },
                    cmd =>
                    {
                        ExecuteNonQuery(cmd, "ALTER TABLE BaCrossChannel23Objects ADD COLUMN FLR2IntegratedIntensity REAL;");
                    },
                    cmd =>
                    {
                        ExecuteNonQuery(cmd, "ALTER TABLE BaCrossChannel23Objects ADD COLUMN FLR3IntegratedIntensity REAL;");
                    },
                    cmd =>
                    {
                        ExecuteNonQuery(cmd, "UPDATE BaCrossChannel23Objects SET FLR1IntegratedIntensity = 0 WHERE FLR1IntegratedIntensity IS NULL;");
                        ExecuteNonQuery(cmd, "ALTER TABLE BaCrossChannel23Objects ALTER COLUMN FLR1IntegratedIntensity REAL NOT NULL;");
                    },
                    cmd =>
                    {
                        ExecuteNonQuery(cmd, "UPDATE BaCrossChannel23Objects SET FLR2IntegratedIntensity = 0 WHERE FLR2IntegratedIntensity IS NULL;");
                        ExecuteNonQuery(cmd, "ALTER TABLE BaCrossChannel23Objects ALTER COLUMN FLR2IntegratedIntensity REAL NOT NULL;");
                    },
                    cmd =>
                    {
                        ExecuteNonQuery(cmd, "UPDATE BaCrossChannel23Objects SET FLR3IntegratedIntensity = 0 WHERE FLR3IntegratedIntensity IS NULL;");
                        ExecuteNonQuery(cmd, "ALTER TABLE BaCrossChannel23Objects ALTER COLUMN FLR3IntegratedIntensity REAL NOT NULL;");
                    },
                    cmd =>
                    {
                        // The same sequence follows for BaCrossChannel123Objects, the last of the
                        // four tables.
                        ExecuteNonQuery(cmd, "ALTER TABLE BaCrossChannel123Objects ADD COLUMN FLR1IntegratedIntensity REAL;");
                    },
                    cmd =>
                    {
                        ExecuteNonQuery(cmd, "ALTER TABLE BaCrossChannel123Objects ADD COLUMN FLR2IntegratedIntensity REAL;");
                    },
                    cmd =>
                    {
                        ExecuteNonQuery(cmd, "ALTER TABLE BaCrossChannel123Objects ADD COLUMN FLR3IntegratedIntensity REAL;");
                    },
                    cmd =>
                    {
                        ExecuteNonQuery(cmd, "UPDATE BaCrossChannel123Objects SET FLR1IntegratedIntensity = 0 WHERE FLR1IntegratedIntensity IS NULL;");
                        ExecuteNonQuery(cmd, "ALTER TABLE BaCrossChannel123Objects ALTER COLUMN FLR1IntegratedIntensity REAL NOT NULL;");
                    },
                    cmd =>
                    {
                        ExecuteNonQuery(cmd, "UPDATE BaCrossChannel123Objects SET FLR2IntegratedIntensity = 0 WHERE FLR2IntegratedIntensity IS NULL;");
                        ExecuteNonQuery(cmd, "ALTER TABLE BaCrossChannel123Objects ALTER COLUMN FLR2IntegratedIntensity REAL NOT NULL;");
                    },
                    cmd =>
                    {
                        // This last pair completes the step. After it, all twelve new columns are
                        // NOT NULL, with 0 wherever an existing row had no value.
                        ExecuteNonQuery(cmd, "UPDATE BaCrossChannel123Objects SET FLR3IntegratedIntensity = 0 WHERE FLR3IntegratedIntensity IS NULL;");
                        ExecuteNonQuery(cmd, "ALTER TABLE BaCrossChannel123Objects ALTER COLUMN FLR3IntegratedIntensity REAL NOT NULL;");
                    }
                },
                Release);
        }
    }
}
