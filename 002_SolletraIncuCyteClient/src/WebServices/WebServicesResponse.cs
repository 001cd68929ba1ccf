namespace Solletra.IncuCyte.Client.StandardWebServices
{
    /// <summary>
    /// Common fields of every device service response: Status is a ResponseStatusCode name.
    /// </summary>
    public partial class WebServicesResponse : Solletra.Messaging.WebServices.IWebServicesResponse
    {
        public string Status { get; set; }
        public string ShortMessage { get; set; }
        public string LongMessage { get; set; }
        public string ExceptionTypeAssemblyQualifiedName { get; set; }
    }
}

namespace Solletra.IncuCyte.Client.ArchiveJobWebServices
{
    /// <summary>
    /// Common fields of every device service response: Status is a ResponseStatusCode name.
    /// </summary>
    public partial class WebServicesResponse : Solletra.Messaging.WebServices.IWebServicesResponse
    {
        public string Status { get; set; }
        public string ShortMessage { get; set; }
        public string LongMessage { get; set; }
        public string ExceptionTypeAssemblyQualifiedName { get; set; }
    }
}

namespace Solletra.IncuCyte.Client.DeviceArchiveWebServices
{
    /// <summary>
    /// Common fields of every device service response: Status is a ResponseStatusCode name.
    /// </summary>
    public partial class WebServicesResponse : Solletra.Messaging.WebServices.IWebServicesResponse
    {
        public string Status { get; set; }
        public string ShortMessage { get; set; }
        public string LongMessage { get; set; }
        public string ExceptionTypeAssemblyQualifiedName { get; set; }
    }
}

namespace Solletra.IncuCyte.Client.LongOperationWebServices
{
    /// <summary>
    /// Common fields of every device service response: Status is a ResponseStatusCode name.
    /// </summary>
    public partial class WebServicesResponse : Solletra.Messaging.WebServices.IWebServicesResponse
    {
        public string Status { get; set; }
        public string ShortMessage { get; set; }
        public string LongMessage { get; set; }
        public string ExceptionTypeAssemblyQualifiedName { get; set; }
    }
}

namespace Solletra.IncuCyte.Client.FastInitialWebServices
{
    /// <summary>
    /// Common fields of every device service response: Status is a ResponseStatusCode name.
    /// </summary>
    public partial class WebServicesResponse : Solletra.Messaging.WebServices.IWebServicesResponse
    {
        public string Status { get; set; }
        public string ShortMessage { get; set; }
        public string LongMessage { get; set; }
        public string ExceptionTypeAssemblyQualifiedName { get; set; }
    }
}

namespace Solletra.IncuCyte.Client.WebServices
{
    /// <summary>
    /// Common fields of every device service response: Status is a ResponseStatusCode name.
    /// </summary>
    public partial class WebServicesResponse : Solletra.Messaging.WebServices.IWebServicesResponse
    {
        public string Status { get; set; }
        public string ShortMessage { get; set; }
        public string LongMessage { get; set; }
        public string ExceptionTypeAssemblyQualifiedName { get; set; }
    }
}
