#!/bin/bash
# Starts the device web site (006) on this machine: the SQL Server stand-in (stubs/SqlServer) on
# 127.0.0.1:1433 (the port Web.config names), fastcgi-mono-server4 hosting the site at /IncuCyteWS,
# and nginx in front on 127.0.0.1:$PORT (default 8080). Run from the project root after a build.
# Stop with: kill $(cat $RUN/*.pid)
set -e
HERE=$(cd "$(dirname "$0")" && pwd); ROOT=$(cd "$HERE/../.." && pwd)
PORT=${PORT:-8080}; FCGI=${FCGI:-9101}; RUN=${RUN:-/tmp/incucytews-$PORT}; DATA=${DATA:-$HOME/.zoomplus}
mkdir -p "$RUN" "$DATA"; DATA=$(cd "$DATA" && pwd)
# The device's folders (C:\ProgSolletra, D:\SolletraFiles) resolve under $RUN, the working folder of the
# server and of the SQL Server stand-in (which writes database backups there); the device details file
# the installer writes is seeded there once.
mkdir -p "$RUN/D:/SolletraFiles/Settings" "$RUN/D:/SolletraFiles/Logs" "$RUN/D:/SolletraFiles/Util" "$RUN/C:/ProgSolletra"
[ -f "$RUN/D:/SolletraFiles/Settings/DevDetails.txt" ] || cp "$HERE/DevDetails.txt" "$RUN/D:/SolletraFiles/Settings/"
cd "$RUN"
if ! (exec 3<>/dev/tcp/127.0.0.1/1433) 2>/dev/null; then
    mono "$ROOT/stubs/SqlServer/bin/Debug/net48/SqlServerStandIn.exe" --port 1433 --data "$DATA" \
        --schema "$ROOT/011_SolletraIncuCyte/src/Models/Data/Schemas" > "$RUN/sqlserver.log" 2>&1 &
    echo $! > "$RUN/sqlserver.pid"
fi
# The site starts once the SQL Server stand-in answers (it creates missing databases first).
for i in $(seq 120); do (exec 3<>/dev/tcp/127.0.0.1/1433) 2>/dev/null && break; sleep 1; done
# The installer's SQL Server Compact templates of a job's databases (C:\ProgSolletra\DB), made once.
[ -f "$RUN/C:/ProgSolletra/DB/AlysJobDB.sdf" ] || mono "$ROOT/stubs/SqlServer/bin/Debug/net48/SqlServerStandIn.exe" \
    --sdf-templates "$ROOT/011_SolletraIncuCyte/src/Models/Data/Schemas/SqlCe" "$RUN/C:/ProgSolletra/DB" > /dev/null
fastcgi-mono-server4 /applications=/IncuCyteWS:"$ROOT/006_SolletraIncuCyteWeb" /socket=tcp:127.0.0.1:$FCGI \
    > "$RUN/fastcgi.log" 2>&1 &
echo $! > "$RUN/fastcgi.pid"
sed -e "s|@PORT@|$PORT|g; s|@FCGI@|$FCGI|g; s|@RUN@|$RUN|g" "$HERE/nginx.conf" > "$RUN/nginx.conf"
nginx -c "$RUN/nginx.conf" -p "$RUN" -e "$RUN/nginx-error.log"
echo "site: http://127.0.0.1:$PORT/IncuCyteWS/  (logs in $RUN)"
