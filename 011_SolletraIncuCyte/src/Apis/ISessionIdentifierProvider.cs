/*
 * One-method contract that returns the session identifier string; several API interfaces here
 * extend it.
 */
using System;

namespace Solletra.IncuCyte.Apis
{
    public interface ISessionIdentifierProvider
    {
        String SessionIdentifier();
    }
}
