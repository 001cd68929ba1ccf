/*
 * Wraps a FileInfo, checked non-null when constructed, behind ISnFileInfo and exposes its name and
 * its readable and writable attributes.
 */
using System.IO;

namespace Solletra.IO
{
    public class SnFileInfo : ISnFileInfo
    {
        public SnFileInfo(FileInfo aValue)
        {
            SnAssert.NotNull(aValue);

            Value = aValue;
        }

        public FileAttributes Attributes
        {
            get
            {
                return Value.Attributes;
            }
            // Setting this writes the attributes to the file on disk through FileInfo.Attributes,
            // not only to this wrapper.
            set
            {
                Value.Attributes = value;
            }
        }

        public string Name
        {
            get
            {
                return Value.Name;
            }
        }

        public FileInfo Value { get; private set; }
    }
}
