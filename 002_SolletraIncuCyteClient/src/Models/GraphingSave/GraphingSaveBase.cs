using System;

namespace Solletra.IncuCyte.Client.Models.GraphingSave
{
    /// <summary>
    /// What the graph save and open builders share: the errors they raise.
    /// </summary>
    public class GraphingSaveBase
    {
        public const string UnexpectedError = "Unexpected Error";

        /// <summary>
        /// A builder step that must come first was skipped.
        /// </summary>
        public InvalidOperationException WasNotCalledException(string methodName)
        {
            return new InvalidOperationException($"{methodName} was not called.");
        }

        /// <summary>
        /// A graph file attribute is missing or holds a value that cannot be read.
        /// </summary>
        public FileCouldNotBeParsedException XmlAttributeInvalidValueException(string attributeName)
        {
            return new FileCouldNotBeParsedException($"The attribute {attributeName} is missing or has an invalid value.");
        }
    }

    /// <summary>
    /// The graph file was written in a format version this program does not read.
    /// </summary>
    public class VersionNotCorrectException : Exception
    {
        public VersionNotCorrectException(string message) : base(message)
        {
        }
    }

    /// <summary>
    /// The graph file is not a graph document this program can read.
    /// </summary>
    public class FileCouldNotBeParsedException : Exception
    {
        public FileCouldNotBeParsedException(string message) : base(message)
        {
        }

        public FileCouldNotBeParsedException(string message, Exception inner) : base(message, inner)
        {
        }
    }

    /// <summary>
    /// The vessel a saved graph names is not on the device or archive it names.
    /// </summary>
    public class VesselNotFoundException : Exception
    {
        public VesselNotFoundException(string deviceName, int vesselID)
            : base($"Vessel {vesselID} was not found on {deviceName}.")
        {
            DeviceName = deviceName;
            VesselID = vesselID;
        }

        public string DeviceName { get; }

        public int VesselID { get; }
    }
}
