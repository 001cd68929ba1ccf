/*
 * Reads objectives from an export template file through the base loader's database context,
 * converting each Objectives row into an ObjectiveState and then into an Objective.
 */
using Solletra.IncuCyte.Models.Data.EntityFramework;
using Solletra.IncuCyte.Models.Data.ProcDefExportTemplates;
using System;
using System.Collections.Generic;
using System.IO;
using System.Text;

namespace Solletra.IncuCyte.Models.Devices.Optics.Objectives
{
    public class ProcDefExportTemplateObjectivesLoader : ProcDefExportTemplateDataLoader
    {
        public ProcDefExportTemplateObjectivesLoader(FileInfo procDefExportTemplateFile)
            : base(procDefExportTemplateFile) { }

        /// <summary>
        /// This is an iterator: the context opens on the first MoveNext and is disposed when
        /// enumeration ends or the enumerator is disposed, so each new enumeration opens a fresh
        /// context.
        /// </summary>
        public IEnumerable<Objective> LoadObjectives()
        {
            using (var context = CreateContext())
            {
                IncuCyteDbTypeConverter converter = new IncuCyteDbTypeConverter();
                foreach (var dbObjective in context.Objectives)
                {
                    var oState = converter.Convert(dbObjective, new int[] { dbObjective.ObjectiveID });

                    yield return new Objective(oState);
                }
            }
        }
    }
}
