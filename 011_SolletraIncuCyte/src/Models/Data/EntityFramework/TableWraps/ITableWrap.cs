namespace Solletra.IncuCyte.Models.Data.EntityFramework.TableWraps
{
    using System;

    /// <summary>
    /// A "Table Wrap" is a wrapper around a LINQ IncuCyte DB Data Context "Table" Object,
    /// carefully using IncuCyte DB versioning. 
    /// 
    /// In the most common use case, a developer can simply assume that most calls on the table wrap
    /// will behave as they do on the raw DB Table; obviously new columns need to be handled but hopefully
    /// the table wrap hides unnecessary details.
    /// </summary>
    /// <example>
    /// e.g. database version N may have not had a certain column but database version (N + 1) may have added
    /// that same certain column; the table's Table Wrap can handle the discrepancy between the two DB versions
    /// even if a client has already commited to supporting database version N. Only in obscure cases should 
    /// the developer need to write special code to handle both possibilities, which is why we use this pattern.
    /// </example>
    public interface ITableWrap<TTable, TDataAccessor>
    {
        string TableName { get; }

        TDataAccessor DataAccessor { get; }

        /// <summary>
        /// The callback fills the new row before insertion, and the created row is returned.
        /// </summary>
        TTable CreateAndInsertNew(Action<TTable> populateBeforeInsertion);

        /// <summary>
        /// The callback changes the row with the given id before the update.
        /// </summary>
        void UpdateExisting(Action<TTable> populateBeforeUpdate, int id);

        /// <summary>
        /// Named after the LINQ to SQL Table method, where the delete only runs when changes are
        /// submitted.
        /// </summary>
        void DeleteOnSubmit(TTable item);
    }
}
