/*
 * Offers conventional verb-named actions over the static SimpleItem.MasterList, and Web API
 * chooses the action from the HTTP method. Post updates an existing item or adds a new one, Put
 * replaces by ID, and Delete does nothing when the ID is absent.
 */
using System.Linq;
using System.Collections.Generic;
using System.Web.Http;
using System.Web.Http.Description;
using Solletra.IncuCyte.Models.Example;

namespace Solletra.IncuCyte.Web.Controllers.Api.Example
{
    [ApiExplorerSettings(IgnoreApi = true)]
    public class SimpleController : SnApiController
    {
        public IEnumerable<SimpleItem> Get()
        {
            return SimpleItem.MasterList;
        }

        public SimpleItem Get(int id)
        {
            return SimpleItem.MasterList.FirstOrDefault(s => s.ID == id);
        }

        public void Post([FromBody]SimpleItem value)
        {
            var item = Get(value.ID);
            if (item == null)
            {
                // New IDs are one above the current maximum, and DefaultIfEmpty makes an empty
                // list start at 1; with IDs 1 and 4 present, the new item gets 5.
                if (value.ID <= 0) value.ID = SimpleItem.MasterList.Select(s => s.ID).DefaultIfEmpty().Max() + 1;
                SimpleItem.MasterList.Add(new SimpleItem { ID = value.ID, Value = value.Value });
            }
            else
                item.Value = value.Value;
        }

        public void Put(int id, [FromBody]SimpleItem value)
        {
            // Removing first makes Put act as an upsert: it creates the item if the ID is absent,
            // and a replaced item moves to the end of the list.
            Delete(id);
            SimpleItem.MasterList.Add(new SimpleItem { ID = id, Value = value.Value });
        }

        public void Delete(int id)
        {
            var item = Get(id);
            if (item != null) SimpleItem.MasterList.Remove(item);
        }

        private bool CanRequestNotifications()
        {
            // must be in high trust to support change notifications
            try
            {
                System.Data.SqlClient.SqlClientPermission perm = new System.Data.SqlClient.SqlClientPermission(
                    System.Security.Permissions.PermissionState.Unrestricted);
                perm.Demand();

                return true;
            }
            catch
            {
                return false;
            }
        }
    }
}
