/*
 * Module to open at startup; Default is the zero value.
 */
namespace Solletra.IncuCyte.Client.Models.Main
{
    public enum StartupModule
    {
        Default,

        View,

        Manage,

        Schedule,

        Archive,

        Device,

        Status,
        
        Security
    }
}
