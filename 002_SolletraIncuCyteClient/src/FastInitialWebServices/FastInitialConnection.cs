/*
 * A synchronous SOAP client for a few calls made before a full connection exists: logging in with
 * a user name and password, and reading the device time, the machine name and the web service
 * version. Each method passes its own name and arguments to the inherited Invoke, which serialises
 * them as a wrapped document-literal request to Url. Invoke returns the deserialised reply as the
 * first element of an object array. The replies are small classes that add a single Value to the
 * shared WebServicesResponse base.
 */
using Solletra.IncuCyte.Models.Devices;
using Solletra.IncuCyte.Models.Domain.Images;
using Solletra.IncuCyte.Models.Domain.Jobs.SegmentColor;
using Solletra.IncuCyte.Models.Domain.Schedules;
using Solletra.IncuCyte.Models.Domain.Users;
using Solletra.IncuCyte.Models.Domain.VesselWares;
using Solletra.IncuCyte.Models.Domain.Vessels;
using System;
using System.Collections.Generic;
using System.ComponentModel;
using System.Text;

namespace Solletra.IncuCyte.Client.FastInitialWebServices
{
    /// <summary>
    /// SOAP client of the device's FastInitialConnection service; the address comes from the settings with
    /// localhost replaced by the device (IncuCyteDeviceUri.CorrectServiceUrl).
    /// </summary>
    [System.ComponentModel.DesignerCategoryAttribute("code")]
    [System.Web.Services.WebServiceBindingAttribute(Name="FastInitialConnectionSoap", Namespace="http://labdevice.example/IncuCyteWS/")]
    public partial class FastInitialConnection : System.Web.Services.Protocols.SoapHttpClientProtocol
    {
        public FastInitialConnection()
        {
            // Url is set once from the application settings, and a caller can overwrite it on the
            // instance before making a call.
            this.Url = global::Solletra.IncuCyte.Client.Properties.Settings.Default.Solletra_IncuCyte_Client_FastInitialWebServices_FastInitialConnection;
        }

        /// <summary>
        /// In the wrapped style the parameter names userName and password become the element names
        /// in the request, so renaming them changes what the service receives.
        /// </summary>
        [System.Web.Services.Protocols.SoapDocumentMethodAttribute("http://labdevice.example/IncuCyteWS/DoUserLogin", RequestNamespace="http://labdevice.example/IncuCyteWS/", ResponseNamespace="http://labdevice.example/IncuCyteWS/", Use=System.Web.Services.Description.SoapBindingUse.Literal, ParameterStyle=System.Web.Services.Protocols.SoapParameterStyle.Wrapped)]
        public DoUserLoginResp DoUserLogin(string userName, string password)
        {
            // The string given to Invoke has to match this C# method's name, because Invoke finds
            // the SOAP metadata through the method of that name. A SOAP fault comes out of this
            // call as an exception, not as a reply.
            object[] results = this.Invoke("DoUserLogin", new object[] { userName, password });
            return (DoUserLoginResp)results[0];
        }

        [System.Web.Services.Protocols.SoapDocumentMethodAttribute("http://labdevice.example/IncuCyteWS/GetDeviceTime", RequestNamespace="http://labdevice.example/IncuCyteWS/", ResponseNamespace="http://labdevice.example/IncuCyteWS/", Use=System.Web.Services.Description.SoapBindingUse.Literal, ParameterStyle=System.Web.Services.Protocols.SoapParameterStyle.Wrapped)]
        public GetDateTimeStateWebResponse GetDeviceTime()
        {
            // A call without parameters still passes an empty array, which produces an empty
            // wrapper element.
            object[] results = this.Invoke("GetDeviceTime", new object[] {  });
            return (GetDateTimeStateWebResponse)results[0];
        }

        [System.Web.Services.Protocols.SoapDocumentMethodAttribute("http://labdevice.example/IncuCyteWS/GetMachineName", RequestNamespace="http://labdevice.example/IncuCyteWS/", ResponseNamespace="http://labdevice.example/IncuCyteWS/", Use=System.Web.Services.Description.SoapBindingUse.Literal, ParameterStyle=System.Web.Services.Protocols.SoapParameterStyle.Wrapped)]
        public GetStringWebResponse GetMachineName()
        {
            object[] results = this.Invoke("GetMachineName", new object[] {  });
            return (GetStringWebResponse)results[0];
        }

        [System.Web.Services.Protocols.SoapDocumentMethodAttribute("http://labdevice.example/IncuCyteWS/GetWebServiceVersion", RequestNamespace="http://labdevice.example/IncuCyteWS/", ResponseNamespace="http://labdevice.example/IncuCyteWS/", Use=System.Web.Services.Description.SoapBindingUse.Literal, ParameterStyle=System.Web.Services.Protocols.SoapParameterStyle.Wrapped)]
        public GetStringWebResponse GetWebServiceVersion()
        {
            object[] results = this.Invoke("GetWebServiceVersion", new object[] {  });
            return (GetStringWebResponse)results[0];
        }

        [System.Web.Services.Protocols.SoapDocumentMethodAttribute("http://labdevice.example/IncuCyteWS/GetWebServiceVersionAndValidate", RequestNamespace="http://labdevice.example/IncuCyteWS/", ResponseNamespace="http://labdevice.example/IncuCyteWS/", Use=System.Web.Services.Description.SoapBindingUse.Literal, ParameterStyle=System.Web.Services.Protocols.SoapParameterStyle.Wrapped)]
        public GetStringWebResponse GetWebServiceVersionAndValidate()
        {
            object[] results = this.Invoke("GetWebServiceVersionAndValidate", new object[] {  });
            return (GetStringWebResponse)results[0];
        }
    }

    /// <summary>
    /// Each reply class keeps the base class's members and adds one Value whose type fits the call,
    /// and the XML serializer fills it from the response element.
    /// </summary>
    public class DoUserLoginResp : WebServicesResponse
    {
        public UserLoginState Value { get; set; }
    }

    public class GetDateTimeStateWebResponse : WebServicesResponse
    {
        public DateTimeState Value { get; set; }
    }

    public class GetStringWebResponse : WebServicesResponse
    {
        public string Value { get; set; }
    }
}
