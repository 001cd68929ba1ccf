/*
 * Provides the serializable job-wide settings state for Basic Analyzer jobs, reusing the standard
 * analysis state and converting it into the live BaJobWideSpec.
 */
using System;

using Solletra.Drawing;
using Solletra.Drawing.FreeImages;

using VelveVo.Processing;

using Newtonsoft.Json;

using Fi8 = System.Byte;
using Fi16 = System.UInt16;
using Fi32 = System.UInt32;

using Solletra.IncuCyte.Models.Domain.Analysis.BasicAnalyzer.Images;
using Solletra.IncuCyte.Models.Domain.Analysis.BasicAnalyzer.Tasks;
using Solletra.IncuCyte.Models.Domain.Analysis.ProcDefs;
using Solletra.IncuCyte.Models.Domain.Images;
using Solletra.IncuCyte.Models.Domain.Jobs;
using Solletra.IncuCyte.Models.Domain.Jobs.Processing;
using Solletra.IncuCyte.Models.Domain.Jobs.SegmentColor;
using Solletra.IncuCyte.Models.Domain.Users;
using Solletra.IncuCyte.Models.Domain.Vessels;
using Solletra.IncuCyte.Repositories.Locals.Jobs;

using Solletra.IncuCyte.Repositories.Locals.Jobs.BasicAnalyzer;
using Solletra.IncuCyte.Models.Domain.Analysis.BasicAnalyzer.ImageTypes;
using Solletra.IncuCyte.Models.Devices.Optics;

namespace Solletra.IncuCyte.Models.Domain.Analysis.BasicAnalyzer.Jobs
{
   public class BaJobWideSpecState : StandardAlysJobWideSpecState
   {
      /// <summary>
      /// Each call builds a new BaJobWideSpec, handing it this state and the vessel image factory.
      /// </summary>
      public override JobWideSpec ToJobWideSpec(IScanVesselImageFactory factory)
      {
         return new BaJobWideSpec(this, factory);
      }
   }
}
