/*
 * Keeps an in-memory example API, left out of the API description, over the static
 * ComplexItem.MasterList: list items, fetch one by GUID or by name, create, clear or refill an
 * item's simple items, and delete. Updates never change an item in place; they remove it and add a
 * rebuilt copy, so the item moves to the end of the list. GuidRouteAttribute attaches
 * GuidConstraint to the {guid} parameter, so GUID-shaped segments reach the GUID actions and
 * anything else falls through to the name lookup.
 */
using System;
using System.Collections.Generic;
using System.Linq;
using System.Net.Http;
using System.Web.Http;
using System.Web.Http.Description;
using System.Web.Http.Routing;
using Solletra.IncuCyte.Models.Example;

namespace Solletra.IncuCyte.Web.Controllers.Api.Example
{
    [ApiExplorerSettings(IgnoreApi = true)]
    [RoutePrefix("api/example/complex")]
    public class ComplexController : ApiController
    {
        #region actions

        [Route("")]
        public WebApiResponse<IEnumerable<ComplexItem>> Get()
        {
            return new WebApiResponse<IEnumerable<ComplexItem>>()
            {
                Success = true,
                Message = "OK",
                Data = ComplexItem.MasterList
            };
        }

        /// <summary>
        /// With Order 1 this route is tried before the name route; a segment that is not a
        /// non-empty GUID fails the constraint and GetByName matches it instead. Data is null when
        /// no item has that GUID, yet Success stays true.
        /// </summary>
        [GuidRoute("{guid}", Order = 1)]
        public WebApiResponse<ComplexItem> GetByGuid(Guid guid)
        {
            return new WebApiResponse<ComplexItem>()
            {
                Success = true,
                Message = "OK",
                Data = ComplexItem.MasterList.FirstOrDefault(s => s.UniqueId == guid)
            };
        }

        [Route("{name}", Order = 2)]
        public WebApiResponse<ComplexItem> GetByName(string name)
        {
            return new WebApiResponse<ComplexItem>()
            {
                Success = true,
                Message = "OK",
                Data = ComplexItem.MasterList.FirstOrDefault(s => s.Name.Equals(name, StringComparison.InvariantCultureIgnoreCase))
            };
        }


        [HttpPost, Route("")]
        public WebApiResponse<ComplexItem> Create([FromBody] string name)
        {
            // rand.Next(0, Count) yields 0 to Count-1, so the new item takes a prefix of the
            // simple list that is never the whole list: with 3 simple items it gets the first 0, 1
            // or 2, and with an empty list it gets none.
            var rand = new Random();
            var complex = new ComplexItem(Guid.NewGuid(), name, SimpleItem.MasterList.Take(rand.Next(0, SimpleItem.MasterList.Count)));
            ComplexItem.MasterList.Add(complex);
            return new WebApiResponse<ComplexItem>()
            {
                Success = true,
                Message = "OK",
                Data = complex
            };
        }


        [HttpPost, Route("simples/clear")]
        public WebApiResponse<ComplexItem> ClearSimples([FromBody]ComplexItem value)
        {
            // Only UniqueId from the posted item is used to find the stored one; the other posted
            // fields are ignored.
            var complex = ComplexItem.MasterList.FirstOrDefault(s => s.UniqueId == value.UniqueId);
            if (complex == null)
            {
                return new WebApiResponse<ComplexItem>()
                {
                    Success = false,
                    Message = "No item found to update",
                    Data = null
                };
            }
            ComplexItem.MasterList.Remove(complex);
            // The item is rebuilt with the same GUID and name and an empty simple list, and
            // LastError is copied over so the replacement keeps it.
            var newComplex = new ComplexItem(complex.UniqueId, complex.Name, new List<SimpleItem>())
            {
                LastError = complex.LastError
            };
            ComplexItem.MasterList.Add(newComplex);
            return new WebApiResponse<ComplexItem>()
            {
                Success = true,
                Message = "OK",
                Data = newComplex
            };
        }


        [HttpPost, Route("simples/refresh")]
        public WebApiResponse<ComplexItem> RefreshSimples([FromBody]ComplexItem value)
        {
            var complex = ComplexItem.MasterList.FirstOrDefault(s => s.UniqueId == value.UniqueId);
            if (complex == null)
            {
                return new WebApiResponse<ComplexItem>()
                {
                    Success = false,
                    Message = "No item found to update",
                    Data = null
                };
            }
            ComplexItem.MasterList.Remove(complex);
            // This is the same replace-and-append pattern as ClearSimples, but the new item is
            // given the full SimpleItem.MasterList.
            var newComplex = new ComplexItem(complex.UniqueId, complex.Name, SimpleItem.MasterList)
            {
                LastError = complex.LastError
            };
            ComplexItem.MasterList.Add(newComplex);
            return new WebApiResponse<ComplexItem>()
            {
                Success = true,
                Message = "OK",
                Data = newComplex
            };
        }


        [GuidRoute("{guid}")]
        public WebApiResponse Delete(Guid guid)
        {
            var complex = ComplexItem.MasterList.FirstOrDefault(s => s.UniqueId == guid);
            if (complex == null)
            {
                return new WebApiResponse()
                {
                    Success = false,
                    Message = "No item found to delete",
                };
            }
            ComplexItem.MasterList.Remove(complex);
            return new WebApiResponse()
            {
                Success = true,
                Message = "OK",
            };
        }

        #endregion
    }

    /// <summary>
    /// A route value is accepted only when it is present as a string that parses to a GUID other
    /// than Guid.Empty; a missing key, a non-string value, empty text or Guid.Empty all return
    /// false.
    /// </summary>
    internal class GuidConstraint : IHttpRouteConstraint
    {
        public bool Match(HttpRequestMessage request, IHttpRoute route, string parameterName, IDictionary<string, object> values, HttpRouteDirection routeDirection)
        {
            if (values.ContainsKey(parameterName))
            {
                string value = values[parameterName] as string;
                if (!String.IsNullOrEmpty(value))
                {
                    Guid newGuid;
                    return Guid.TryParse(value, out newGuid) && newGuid != Guid.Empty;
                }
            }
            return false;
        }
    }

    internal class GuidRouteAttribute : RouteFactoryAttribute
    {
        public GuidRouteAttribute(string template) : base(template)
        {
        }

        /// <summary>
        /// A fresh dictionary is built on each read and constrains only the parameter named guid,
        /// so templates that use this attribute must name their parameter {guid}.
        /// </summary>
        public override IDictionary<string, object> Constraints
        {
            get
            {
                var constraints = new HttpRouteValueDictionary();
                constraints.Add("guid", new GuidConstraint());
                return constraints;
            }
        }
    }
}
