-- Base schema of the SQL Server Compact template AlysJobScanDB.sdf (ProgSolletra\DB) that SpecialIO copies,
-- written from SsaJobRepository, which fills SsaMeanIntensityTraceValues through a table-direct result set.
CREATE TABLE [dbo].[SsaMeanIntensityTraceValues] (
    [Row0] TinyInt NOT NULL,
    [Col0] TinyInt NOT NULL,
    [Site0] TinyInt NOT NULL,
    [Index0] Int NOT NULL,
    [Value_au] Real NOT NULL
)
GO
