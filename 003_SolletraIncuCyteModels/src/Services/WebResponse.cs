/*
 * Builds a service response whose Status string starts as Succeeded and is switched to Failed or
 * Exception with its messages. Fail overloads route to the two-message version, and Exception
 * overloads hand the exception and a short message to an ApplyTo extension.
 */
using System;
using Solletra.Messaging.WebServices;

namespace Solletra.IncuCyte.Models.Services
{
    public class WebResponse : IWebServicesResponse, IWebServicesResponseEditable
    {
        public string Status { get; set; }
        public string ShortMessage { get; set; }
        public string LongMessage { get; set; }
        public string ExceptionTypeAssemblyQualifiedName { get; set; }
        private void SucceededStatus()
        {
            Status = WebResponseStatusCode.Succeeded.ToString();
        }


        private void FailedStatus()
        {
            Status = WebResponseStatusCode.Failed.ToString();
        }


        /// <summary>
        /// As an explicit implementation, this can only be called through
        /// IWebServicesResponseEditable, not on a plain WebResponse.
        /// </summary>
        void IWebServicesResponseEditable.ExceptionStatus()
        {
            Status = WebResponseStatusCode.Exception.ToString();
        }


        public void Fail(string shortMessage)
        {
            // Passing null clears any earlier LongMessage.
            Fail(shortMessage, null);
        }


        public void FailFormatted(string shortMessageFormat, params object[] args)
        {
            Fail(shortMessageFormat.FormatSafe(args));
        }


        public void Fail(string shortMessage, string longMessage)
        {
            FailedStatus();
            ShortMessage = shortMessage; 
            LongMessage = longMessage;
        }


        public void Exception(Exception ex)
        {
            // Uses the exception's own message as the short message.
            Exception(ex, ex.Message);
        }


        public void Exception(Exception ex, string shortMessage)
        {
            ex.ApplyTo(this, shortMessage);
        }


        /// <summary>
        /// A new response reports Succeeded until a Fail or Exception call changes it.
        /// </summary>
        public WebResponse()
        {
            SucceededStatus();
        }
    }


    public class WebResponse<T> : WebResponse
    {
        public T Data { get; set; }


        /// <summary>
        /// Data stays at its default, while the base constructor still sets Succeeded.
        /// </summary>
        public WebResponse()
        {
        }


        public WebResponse(T data)
        {
            Data = data;
        }
    }
}
