/*
 * Web API controller on api/values that answers GET with fixed strings and accepts POST, PUT and
 * DELETE without using the id or body.
 */
using System.Collections.Generic;
using System.Web.Http;
using System.Web.Http.Description;

namespace Solletra.IncuCyte.Web.Controllers.Api
{
    /// <summary>
    /// Hides every action here from the API explorer, so these routes stay callable but are left
    /// out of generated API descriptions.
    /// </summary>
    [ApiExplorerSettings(IgnoreApi = true)]
    public class ValuesController : ApiController
    {
        // GET api/values
        public IEnumerable<string> Get()
        {
            return new string[] { "value1", "value2" };
        }

        // GET api/values/5
        public string Get(int id)
        {
            return "value";
        }

        // POST api/values
        public void Post([FromBody]string value)
        {
        }

        // PUT api/values/5
        public void Put(int id, [FromBody]string value)
        {
        }

        // DELETE api/values/5
        public void Delete(int id)
        {
        }
    }
}
