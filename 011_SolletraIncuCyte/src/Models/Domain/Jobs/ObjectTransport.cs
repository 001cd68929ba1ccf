/*
 * Defines an empty abstract base and a generic holder that carries a list of analysis objects
 * together with their row, column, site and job version ID.
 */
using VelveVo.Processing;
using System.Collections.Generic;

namespace Solletra.IncuCyte.Models.Domain.Jobs
{
    public abstract class ObjectTransport
    {
        protected ObjectTransport()
        {
        }
    }

    public class ObjectTransport<TObject> : ObjectTransport
        where TObject : IAlysObject {
        public int Row0, Column0, Site0;
        public List<TObject> Objects;
        public int JobVersionId;
    }
}
