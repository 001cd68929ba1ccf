/*
 * Lists the archive and demo maps named for the SearchFromBaseDir directory on this computer, and
 * hands their management to IManageMyComputerAttachedArchiveApi.
 */
namespace Solletra.IncuCyte.Apis {
  using System.Collections.Generic;
  using Solletra.IncuCyte.Models.Domain.Archiving;

  /// <summary>
  /// API for View My Computer Vessels Module 
  /// </summary>
  public interface IViewMyComputerArchVesselsApi {
    string SearchFromBaseDir { get; }
    IEnumerable<ArchMap> GetSearchFromBaseDirArchMaps();
    IEnumerable<ArchMap> GetSearchFromBaseDirDemoMaps();
    IncuCyteUserPreferences UserPrefs();
    IManageMyComputerAttachedArchiveApi ManageMyComputerAttachedArchiveApi();
  }
}
