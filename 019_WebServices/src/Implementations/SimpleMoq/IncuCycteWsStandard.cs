/*
 * Satisfies the web-service interface with no live connection, since its Connection always returns
 * null.
 */
using Core;
using WebServices.IncuCyteWS.Standard;
using WebServices.Interfaces;

namespace WebServices.Implementations.SimpleMoq
{
    public class IncuCycteWsStandard : IIncuCyteWsStandard
    {

        Standard IIncuCyteWsStandard.Connection => null;
    }
}
