/*
 * Lists the archive maps attached to the device and passes their management to
 * IManageDeviceAttachedArchiveApi, along with the user, preferences and instrument model; session
 * identity comes from ISessionIdentifierProvider.
 */
namespace Solletra.IncuCyte.Apis {
  using System.Collections.Generic;

  using Solletra.IncuCyte.Models.Domain.Archiving;
  using Solletra.IncuCyte.Models.Domain.Users;

  /// <summary>
  /// API for View Device-Attached Archives Module 
  /// </summary>
  public interface IViewDeviceAttachedArchVesselsApi : ISessionIdentifierProvider {
    IEnumerable<ArchMap> GetDeviceAttachedArchMaps();
    IManageDeviceAttachedArchiveApi ManageDeviceAttachedArchiveApi();
    IncuCyteUserPreferences UserPrefs();
    User CurrentUser();
    Models.Devices.Models.IcModel GetIcModel();
  }
}
