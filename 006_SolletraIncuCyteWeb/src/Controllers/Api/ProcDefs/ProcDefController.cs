/*
 * Serves process definitions over POST routes kept out of the API explorer: finding definitions
 * that fit a job type and imaging setup, and fetching, deleting, saving and importing one, plus
 * two sub-population gating queries. Every action opens a device for the request and disposes it,
 * and the writing actions call Commit after their repository call. Import commits on one device,
 * then opens a second device to read the new definition back by the ID the import returned. The
 * gating actions cast a job-type repository to its concrete SubPopGating class to reach the gating
 * methods. Exceptions are handed to the WebResponse, and the action still returns Ok.
 */
using Solletra.IncuCyte.Models.Domain.Analysis;
using Solletra.IncuCyte.Models.Domain.Analysis.ProcDefs;
using Solletra.IncuCyte.Models.Domain.Analysis.SubPopulation.Gating;
using Solletra.IncuCyte.Models.Domain.Jobs;
using Solletra.IncuCyte.Models.Services;
using Solletra.IncuCyte.Repositories.Locals.Jobs.SubPopulation;
using Solletra.IncuCyte.Repositories.Locals.JobTypeProcDefs.SubPopulation;
using Solletra.IncuCyte.WebServices.WebApiRequests;
using System;
using System.Collections.Generic;
using System.IO;
using System.Linq;
using System.Web.Http;
using System.Web.Http.Description;


namespace Solletra.IncuCyte.Web.Controllers.Api.ProcDefs
{
    /// <summary>
    /// The proc-def controller.
    /// </summary>
    [ApiExplorerSettings(IgnoreApi = true)]
    [RoutePrefix("api/ProcDefs")]
    public class ProcDefController : SnApiController
    {
        #region Controller methods

        /// <summary>
        /// Gets the compatible proc Def's
        /// </summary>
        /// <returns>Ok status and the response.</returns>
        [Route("CompatibleProcDefs")]
        [HttpPost]
        public IHttpActionResult GetCompatibleProcDefs(GetCompatibleProcDefsReqParams req)
        {
            var response = new WebResponse<List<ProcDefState>>();

            try
            {
                using (var device = Device())
                {
                    // The five request fields are passed through unchanged, and ToList builds the
                    // list before the device is disposed.
                    response.Data = device.ProcDefs.GetCompatibleProcDefs(req.JobTypeCode, req.CubeID, req.MagCode, req.Channels, req.MicronsPerPixel).ToList();
                }
            }
            catch (Exception ex)
            {
                response.Exception(ex);
            }

            return Ok(response);
        }

        /// <summary>
        /// Gets the proc Def's
        /// </summary>
        /// <returns>Ok status and the response.</returns>
        [Route("GetProcDef")]
        [HttpPost]
        public IHttpActionResult GetProcDefs(ProcDefIdReqParams reqVal)
        {
            var response = new WebResponse<ProcDefState>();

            try
            {
                using (var device = Device())
                {
                    response.Data = device.ProcDefs.GetProcDef(reqVal.ProcDefId);
                }
            }
            catch (Exception ex)
            {
                response.Exception(ex);
            }

            return Ok(response);
        }

        /// <summary>
        /// Removes the proc Def.
        /// </summary>
        /// <returns>Ok status and the response.</returns>
        [Route("RemoveProcDef")]
        [HttpPost]
        public IHttpActionResult DeleteProcDef(ProcDefIdReqParams reqVal)
        {
            var response = new WebResponse<bool>();

            try
            {
                using (var device = Device())
                {
                    device.ProcDefs.DeleteProcDef(reqVal.ProcDefId);
                    device.Commit();
                    // Data is set to true only after Commit returns, so a successful delete
                    // followed by a failing commit never reports true.
                    response.Data = true;
                }
            }
            catch (Exception ex)
            {
                response.Exception(ex);
                // Unlike the other actions, the failure path sets Data to false explicitly, so a
                // caller reading only Data still sees the failure.
                response.Data = false;
            }

            return Ok(response);
        }

        /// <summary>
        /// Saves the proc Def.
        /// </summary>
        /// <returns>Ok status and the response.</returns>
        [Route("SaveProcDef")]
        [HttpPost]
        public IHttpActionResult SaveProcDef(SaveProcDefReqParms parms)
        {
            var response = new WebResponse<int>();

            try
            {
                using (var device = Device())
                {
                    // do a save
                    response.Data = device.ProcDefs.SaveProcDef(parms.ProcDef, parms.IsSaveAs, false);
                    // The third argument to SaveProcDef is always false here, while IsSaveAs comes
                    // from the request. The new ID lands in Data before Commit, so a failing
                    // commit leaves that ID in Data next to the recorded error.
                    device.Commit();
                }
            }
            catch (Exception ex)
            {
                response.Exception(ex);
            }

            return Ok(response);
        }


        /// <summary>
        /// Imports the proc Def.
        /// </summary>
        /// <returns>Ok status and the response.</returns>
        [Route("ImportProcDef")]
        [HttpPost]
        public IHttpActionResult ImportProcDef(ImportProcDefReqParams parameters)
        {
            var response = new WebResponse<ProcDefState>();
            // procDefId is declared outside both using blocks so the second device can read the ID
            // the first produced; definite assignment holds because any exception in the first
            // block leaves the try before the read.
            int procDefId;
            try
            {

                using (var device = Device())
                {
                    // The FileInfo constructor does not open the file, so a missing or unreadable
                    // path is not detected at this line.
                    var importFile = new FileInfo(parameters.ImportFromFile);
                    // do the import
                    procDefId = device.ProcDefs.ImportProcDef(parameters.ProcDef, parameters.ImportingUserID, importFile);
                    // The import is committed on the first device before that device is disposed,
                    // and the read-back then runs on a fresh device.
                    device.Commit();
                }

                // If this read-back throws, the import has already been committed: the error is
                // recorded while the imported definition stays saved.
                using (var device = Device())
                {
                    // get it back
                    response.Data = device.ProcDefs.GetProcDef(procDefId);
                }

            }
            catch (Exception ex)
            {
                response.Exception(ex);
            }

            return Ok(response);
        }


        /// <summary>
        /// Gets whether the sub-population gating def name is in use.
        /// </summary>
        /// <returns>Ok status and the response.</returns>
        [Route("GetSubPopGatingDefNameInUse")]
        [HttpPost]
        public IHttpActionResult GetSubPopGatingDefNameInUse([FromBody]string gatingProcDefName)
        {
            var response = new WebResponse<bool>();

            try
            {
                using (var device = Device())
                {
                    // The repository returned for the SubPopGating job type is cast directly, so
                    // any other runtime type raises an InvalidCastException, which the catch
                    // records on the response.
                    var repo = (SubPopGatingJobRepository)device.Jobs.GetJobTypeRepository(JobTypeCode.SubPopGating.ToJobType());
                    // The name arrives as the raw body string through FromBody rather than inside
                    // a request object.
                    response.Data = repo.IsGatingDefNameInUse(gatingProcDefName);
                }
            }
            catch (Exception ex)
            {
                response.Exception(ex);
            }

            return Ok(response);
        }

        /// <summary>
        /// Gets the compatible gating defs.
        /// </summary>
        /// <returns>Ok status and the response.</returns>
        [Route("GetCompatibleGatingDefs")]
        [HttpPost]
        public IHttpActionResult GetCompatibleGatingDefs(CompatibleGatingDefReqParams reqVal)
        {
            var response = new WebResponse<IEnumerable<SubPopGatingProcDefState>>();
            try
            {
                using (var device = Device())
                {
                    // The same direct cast applies here to the proc-def repository for the
                    // SubPopGating job type, with the same InvalidCastException path into the
                    // catch.
                    var repo = (SubPopGatingProcDefRepository)device.ProcDefs.GetJobTypeProcDefRepository(JobTypeCode.SubPopGating.ToJobType());
                    // Candidates are narrowed by the parent job ID and the cube ID taken from the
                    // request.
                    response.Data = repo.GetAllCompatibleGatingDefs(reqVal.ParentJobID, reqVal.CubeID);
                }
            }
            catch (Exception ex)
            {
                response.Exception(ex);
            }

            return Ok(response);
        }


        #endregion
    }
}
