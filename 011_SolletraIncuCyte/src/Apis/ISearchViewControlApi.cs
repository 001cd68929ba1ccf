/*
 * Hub for the search view: session identifier and type, the user, and accessors to the AlysJob
 * grid, image stack, ProcDef, scanned vessel, delete and user APIs.
 */
using System;
using Solletra.IncuCyte.Models.Domain.Users;

namespace Solletra.IncuCyte.Apis
{
    public interface ISearchViewControlApi
    {
        String SessionIdentifier();
        
        SessionType SessionType();

        IAlysJobGridApi AlysJobGridApi();
        IImageStackGridApi ImageStackGridApi();
        IProcDefGridApi ProcDefGridApi();
        IScannedVesselsApi ScannedVesselsApi();
        IDeleteVesselsApi DeleteVesselsApi();

        IUserApi UserApi();
        User User();
    }
}
