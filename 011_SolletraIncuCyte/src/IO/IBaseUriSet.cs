/*
 * Declares two read-only sets of base URIs. IBaseUriSetExtended keeps all five members of
 * IBaseUriSet and adds five more, so any implementer must supply ten.
 */
namespace Solletra.IncuCyte.IO
{
    using System;

    public interface IBaseUriSet
    {
        Uri ImageStacks { get; }
        Uri AlysJobs { get; }
        Uri PlateMaps { get; }
        Uri ScanData { get; }
        Uri Util { get; }
    }
    
    public interface IBaseUriSetExtended : IBaseUriSet
    {
        Uri IncuCyteDB { get; }
        Uri Cal { get; }
        Uri Logs { get; }
        Uri RecycleBin { get; }
        Uri Settings { get; }
    }
}
