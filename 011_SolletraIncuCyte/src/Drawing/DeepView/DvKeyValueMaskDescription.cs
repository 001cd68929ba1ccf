/*
 * Maps a list of source indexes to one key value.
 */
using System.Collections.Generic;

namespace Solletra.IncuCyte.Drawing.DeepView
{
    public class DvKeyValueMaskDescription
    {
        public List<uint> SourceIndexes;
        public uint KeyValue;
    }
}
