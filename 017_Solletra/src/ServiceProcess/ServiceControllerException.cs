namespace Solletra.ServiceProcess
{
    /// <summary>
    /// A Windows service could not be controlled.
    /// </summary>
    public class ServiceControllerException : SolletraApplicationException
    {
        public ServiceControllerException(string message)
            : base("{0}", message)
        {
        }
    }
}
