#!/bin/sh
# The installer's "ensure the databases exist" step, which the configurator runs before the DbUpdater
# steps: each of IncuCyteDB, ArchiveJobDB and UtilityDB that the device's SQL Server (here the stand-in
# of stubs/SqlServer) lacks is created and built from its schema NAME.sql beside this file, through
# FreeTDS's bsqldb (Debian's freetds-bin). SQLSERVER=host:port names the server, by default the one
# App.config names.
cd "$(dirname "$0")" || exit 1
server=${SQLSERVER:-127.0.0.1:1433}
export TDSVER=7.4 TDSPORT="${server##*:}"
sql() { bsqldb -S "${server%:*}" -U sa -P standin -q "$@"; }
for db in IncuCyteDB ArchiveJobDB UtilityDB; do
    n=$(echo "SELECT COUNT(*) FROM sys.databases WHERE name = N'$db'" | sql) || exit 1
    if [ "$n" -ne 0 ]; then echo "$db exists"; continue; fi
    echo "CREATE DATABASE $db" | sql || exit 1
    # bsqldb reports each statement's row count on stderr: only a failure's messages are shown.
    err=$(sql -D "$db" -i "$db.sql" 2>&1 >/dev/null) || { echo "$err" >&2; exit 1; }
    echo "$db created from $db.sql"
done
