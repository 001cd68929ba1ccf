#!/bin/sh
# The installer's "ensure the databases exist" step, which the configurator runs before the
# DbUpdater steps. On this machine the SQL Server stand-in (stubs/SqlServer) creates IncuCyteDB,
# ArchiveJobDB and UtilityDB from 011's schemas when it starts, so there is nothing left to create.
echo "IncuCyteDB, ArchiveJobDB and UtilityDB: created by the SQL Server stand-in from the schemas at its start"
