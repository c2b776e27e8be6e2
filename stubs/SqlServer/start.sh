#!/bin/bash
# Starts the SQL Server stand-in: PostgreSQL if it is not running, the database (re)created from database/*.sql,
# then the stand-in built and started in the background; returns once it listens.
#   SQLSTANDIN_PORT  (default 1433)        the TDS port the programs reach as Data Source=localhost
#   SQLSTANDIN_PGDB  (default ipdirector)  the PostgreSQL database the SQL database IPDirector stands for
#   SQLSTANDIN_TRACE=1                     logs every statement as PostgreSQL gets it
# pid and log: /tmp/sqlserver-standin-$SQLSTANDIN_PORT/{standin.pid,standin.log}
set -euo pipefail
here="$(cd "$(dirname "$0")" && pwd)"
root="$(cd "$here/../.." && pwd)"
port="${SQLSTANDIN_PORT:-1433}"
pgdb="${SQLSTANDIN_PGDB:-ipdirector}"
run="/tmp/sqlserver-standin-$port"
mkdir -p "$run"
chmod 755 "$run"

[ -n "$(pg_lsclusters -h)" ] || pg_createcluster "$(ls /usr/lib/postgresql | sort -n | tail -1)" main >/dev/null
read -r pgver pgcluster pgstatus < <(pg_lsclusters -h | awk 'NR == 1 {print $1, $2, $4}')
[ "$pgstatus" = online ] || pg_ctlcluster "$pgver" "$pgcluster" start
psql_pg() { runuser -u postgres -- psql -X -q -v ON_ERROR_STOP=1 "$@"; }
until runuser -u postgres -- pg_isready -q; do sleep 0.5; done
# each program keeps pools of connections (SQL Server takes thousands): PostgreSQL's 100 are too few
if [ "$(runuser -u postgres -- psql -X -At -c 'SHOW max_connections')" -lt 1000 ]; then
  psql_pg -c "ALTER SYSTEM SET max_connections = 1000;"
  pg_ctlcluster "$pgver" "$pgcluster" restart
  until runuser -u postgres -- pg_isready -q; do sleep 0.5; done
fi

# the login of the programs' Database settings (sa, empty password) is a PostgreSQL role
psql_pg -d postgres -c "DO \$\$ BEGIN IF NOT EXISTS (SELECT 1 FROM pg_roles WHERE rolname = 'sa') THEN CREATE ROLE sa LOGIN SUPERUSER; END IF; END \$\$;"

# stop a stand-in of this port still running, then reset the database
if [ -f "$run/standin.pid" ] && kill -0 "$(cat "$run/standin.pid")" 2>/dev/null; then
  kill -- -"$(cat "$run/standin.pid")" 2>/dev/null || kill "$(cat "$run/standin.pid")"; sleep 0.5
fi
psql_pg -d postgres -c "DROP DATABASE IF EXISTS $pgdb WITH (FORCE);" -c "CREATE DATABASE $pgdb;"
psql_pg -d "$pgdb" -c "CREATE SCHEMA IF NOT EXISTS dbo; ALTER DATABASE $pgdb SET search_path = dbo, public;"
for f in functions schema procedures data; do
  if [ -f "$root/database/$f.sql" ]; then
    runuser -u postgres -- psql -X -q -v ON_ERROR_STOP=1 -d "$pgdb" < "$root/database/$f.sql" > "$run/load-$f.log" 2>&1 \
      || { echo "database/$f.sql failed:"; tail -5 "$run/load-$f.log"; exit 1; }
  fi
done

dotnet build "$here/SqlServer.csproj" -nologo -v q -p:BuildScratch="$run/build" > "$run/build.log" 2>&1 || { tail -20 "$run/build.log"; exit 1; }
chmod -R a+rX "$run/build"
cd "$run"
SQLSTANDIN_PORT="$port" SQLSTANDIN_PGDB="$pgdb" SQLSTANDIN_TRACE="${SQLSTANDIN_TRACE:-}" SQLSTANDIN_SCHEMA="$root/database" HOME="$run" DOTNET_CLI_TELEMETRY_OPTOUT=1 \
  setsid runuser -u postgres -- dotnet "$run/build/bin/SqlServer/SqlServerStandIn.dll" > "$run/standin.log" 2>&1 < /dev/null &
echo $! > "$run/standin.pid"
for _ in $(seq 1 120); do
  if (exec 3<>"/dev/tcp/127.0.0.1/$port") 2>/dev/null; then
    echo "SQL Server stand-in on 127.0.0.1:$port (PostgreSQL database $pgdb), log $run/standin.log"
    exit 0
  fi
  kill -0 "$(cat "$run/standin.pid")" 2>/dev/null || break
  sleep 0.5
done
echo "the stand-in did not start:"; tail -20 "$run/standin.log"; exit 1
