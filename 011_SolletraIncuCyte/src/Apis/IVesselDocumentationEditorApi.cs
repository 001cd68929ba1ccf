namespace Solletra.IncuCyte.Apis {
  using Solletra.IncuCyte.Models.Domain.PlateMaps;
  using Solletra.IncuCyte.Models.Domain.Users;
  using Solletra.IncuCyte.Models.Domain.Vessels;

  /// <summary>
  /// API for Editor for Documentation of individual Scan Vessels.
  /// </summary>
  public interface IVesselDocumentationEditorApi {
    /// <summary>
    /// Update the documentation for the current vessel. The arguments are the updated documentation
    /// for the vessel and the original documentation current in the database when the time started.
    /// The method usually sends back a new documentation state from the server based on the update,
    /// but occasionally it happens to be untouched and the identical baseline info object is just returned.
    ///
    /// Version: Negative one (-1) indicates that the baseline or change is for completely new documentation
    /// with a version set to one previously, where the included document ID is the assigned key. Zero (0)
    /// version indicates absolutely no documentation, where the baseline case indicates it is an error condition
    /// if this is the case. Version numbers one (1) and above indicate existing documentation, and the
    /// baseline should match the latest version of a documentation entity on the server with that document ID, but there
    /// may be a conflict update that requires a decision to make on what to do later on that handles the error condition
    /// even though indicated as a type of success in this call or to update the baseline for another update iteration.
    ///
    /// Update.DocumentIdentifier is the key that registers the primary key for data insertion, and can have values
    /// 1 and above only. This serves as an implicit primary key for the local full-documentation identifier on
    /// the server, which is never, ever reused. Each new documentation edit has a number one or greater higher
    /// than the server vessel documentation maximum identifier at the time. OrganizationName is not nullable,
    /// so the effective version eliminates this. Documentation entities are never deleted,
    /// except when the entire vessel with that identifier is deleted.
    ///
    /// Update.Version is not nullable. We also use Version on a versioned database table as a pseudo-foreign key.
    /// If the version is 0 the baseline is required to have a zero as the version, in which case the subject edits
    /// are the initial metadata state inserted when a vessel is created, and no empty document state is inserted
    /// when no documentation is provided. If an initial doc receives edits and there has been a conflict in the updates,
    /// the document version will be -1, and a conflict error should be raised. The version is an explicit 'foreign key'
    /// when inserted into the vessel_doc_version_state table - it should correspond with an explicit or implied 'primary key'
    /// in the vessel_documentation table of the same vessel identifier and document identifier upon which this operation
    /// may be conditional.
    /// </summary>
    /// <param name="update"></param>
    /// <param name="updateBaseline"></param>
    /// <returns></returns>
    VesselDocumentationState UpdateDocumentation(VesselDocumentation update, VesselDocumentationState updateBaseline);
    /// <summary>
    /// Session and user context next to the documentation update, plus plate map services for the
    /// same editor.
    /// </summary>
    SessionType SessionType();
    User User();
    IPlateMapServices PlateMapServices();
  }
}
