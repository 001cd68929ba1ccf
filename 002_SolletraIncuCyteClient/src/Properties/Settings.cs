/*
 * Holds the service addresses the client reads, with one read-only property per endpoint, all
 * reached through the shared Default instance. Each property reads the settings indexer under its
 * own name. The value therefore comes from the application configuration when that has an entry of
 * that name, and otherwise from the DefaultSettingValue. Service clients copy an address into
 * their Url, and the Web API handler builds its base URL from the WebApi entry.
 */
namespace Solletra.IncuCyte.Client.Properties
{
    /// <summary>
    /// The client's service addresses. Each names localhost; IncuCyteDeviceUri.CorrectServiceUrl
    /// puts the device descriptor in its place before a call.
    /// </summary>
    public sealed class Settings : System.Configuration.ApplicationSettingsBase
    {
        /// <summary>
        /// Synchronized wraps the instance so that its indexer can be used from several threads.
        /// Default always returns this one wrapped instance.
        /// </summary>
        private static readonly Settings defaultInstance = (Settings)Synchronized(new Settings());

        public static Settings Default { get { return defaultInstance; } }

        /// <summary>
        /// Application-scoped settings have no setter and are not saved per user, so an address is
        /// changed by editing the configuration, not by assigning the property. nameof keeps each
        /// indexer key equal to its property name, so renaming a property also renames the
        /// configuration entry it reads. The WebApi address must keep its trailing slash because
        /// ApiBaseUrlFor appends "api/" straight after it.
        /// </summary>
        [System.Configuration.ApplicationScopedSetting]
        [System.Configuration.DefaultSettingValue("http://localhost/IncuCyteWS/")]
        public string Solletra_IncuCyte_Client_WebApi { get { return (string)this[nameof(Solletra_IncuCyte_Client_WebApi)]; } }

        [System.Configuration.ApplicationScopedSetting]
        [System.Configuration.DefaultSettingValue("http://localhost/IncuCyteWS/Standard.asmx")]
        public string Solletra_IncuCyte_Client_StandardWebServices_Standard { get { return (string)this[nameof(Solletra_IncuCyte_Client_StandardWebServices_Standard)]; } }

        [System.Configuration.ApplicationScopedSetting]
        [System.Configuration.DefaultSettingValue("http://localhost/IncuCyteWS/FastInitialConnection.asmx")]
        public string Solletra_IncuCyte_Client_FastInitialWebServices_FastInitialConnection { get { return (string)this[nameof(Solletra_IncuCyte_Client_FastInitialWebServices_FastInitialConnection)]; } }

        [System.Configuration.ApplicationScopedSetting]
        [System.Configuration.DefaultSettingValue("http://localhost/IncuCyteWS/Service.asmx")]
        public string Solletra_IncuCyte_Client_ServiceWebServices_Service { get { return (string)this[nameof(Solletra_IncuCyte_Client_ServiceWebServices_Service)]; } }

        [System.Configuration.ApplicationScopedSetting]
        [System.Configuration.DefaultSettingValue("http://localhost/IncuCyteWS/ArchiveJobs.asmx")]
        public string Solletra_IncuCyte_Client_ArchiveJobWebServices_ArchiveJobs { get { return (string)this[nameof(Solletra_IncuCyte_Client_ArchiveJobWebServices_ArchiveJobs)]; } }

        [System.Configuration.ApplicationScopedSetting]
        [System.Configuration.DefaultSettingValue("http://localhost/IncuCyteWS/DeviceArchives.asmx")]
        public string Solletra_IncuCyte_Client_DeviceArchiveWebServices_DeviceArchives { get { return (string)this[nameof(Solletra_IncuCyte_Client_DeviceArchiveWebServices_DeviceArchives)]; } }

        // The device site serves the long operations (DeleteVessel) on its Standard service.
        [System.Configuration.ApplicationScopedSetting]
        [System.Configuration.DefaultSettingValue("http://localhost/IncuCyteWS/Standard.asmx")]
        public string Solletra_IncuCyte_Client_LongOperationWebServices_LongOperations { get { return (string)this[nameof(Solletra_IncuCyte_Client_LongOperationWebServices_LongOperations)]; } }

        [System.Configuration.ApplicationScopedSetting]
        [System.Configuration.DefaultSettingValue("http://localhost/IncuCyteWS/UtilityWebServices.asmx")]
        public string Solletra_IncuCyte_Client_WebServices_UtilityWebServices { get { return (string)this[nameof(Solletra_IncuCyte_Client_WebServices_UtilityWebServices)]; } }
    }
}
