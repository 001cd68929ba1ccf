using System.Runtime.CompilerServices;
using Solletra.IncuCyte.Client.Mvvm.Services;
using Solletra.IncuCyte.Client.Mvvm.Services.Messaging;
using Solletra.IncuCyte.Client.Mvvm.Services.Status;
using Solletra.IncuCyte.Client.Mvvm.ViewModels.Common;
using Solletra.IncuCyte.Models.Devices;
using Solletra.IncuCyte.Models.Domain;
using Solletra.IncuCyte.Models.Domain.Jobs;
using Solletra.Mvvm.Services;
using Solletra.Mvvm.ViewModels;

namespace Solletra.IncuCyte.Client.Mvvm.ViewModels.Status
{
    /// <summary>
    /// enum containing the tabs for the tab header currently selected
    /// </summary>
    public enum HistorySenders
    {
        /// <summary>
        /// When you want all notes for the device
        /// </summary>
        All = 0,

        /// <summary>
        /// Notes created by the device server that is the actual IncuCyte hardware
        /// </summary>
        Device = 1,

        /// <summary>
        /// Notes created by the client software connections to the server
        /// </summary>
        Client = 2,

        /// <summary>
        /// Notes created by SolletraTester and user created tests with Solletra.Test.App
        /// </summary>
        Tests = 3,

        /// <summary>
        /// Notes created by SoftwareServiceAppTest, the backend test server program used for BioQC testing
        /// </summary>
        Service = 4,

        /// <summary>
        /// Notes created during archive creation
        /// </summary>
        Archive = 5,

        /// <summary>
        /// Notes created during software updates performed by updater
        /// </summary>
        Update = 6,
    }
}
