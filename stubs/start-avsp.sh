#!/bin/bash
# Starts the AVSP host stand-ins in the background, after the SQL Server stand-in (stubs/SqlServer/start.sh) and the
# build (dotnet build IPDirector.sln): the routing service on the database's Net_IpdCommPort, which gives the XT and
# SynchroDB stand-ins the machine IDs the database names for them (Storage.RoutageMachineNum of the XT,
# SynchroDBWatchDog.NumRoutage of the master SynchroDB), then the XT video server and SynchroDB. The IP Scheduler runs
# on the SynchroDB's machine (084 CIpScheduler works only while its own machine's SynchroDB is connected).
#   SQLSTANDIN_PGDB (default ipdirector)  the PostgreSQL database the values are read from
#   AVSP_BIN        (default <repo>/bin)  where the build put the programs (dotnet build -p:BuildScratch=X: X/bin)
# pids and logs: /tmp/avsp-standins/{router,xt,synchrodb}.{pid,log}; a second run stops the first one's.
set -euo pipefail
here="$(cd "$(dirname "$0")" && pwd)"
bin="${AVSP_BIN:-$(cd "$here/.." && pwd)/bin}"
pgdb="${SQLSTANDIN_PGDB:-ipdirector}"
run=/tmp/avsp-standins
mkdir -p "$run"
export MONO_IOMAP=all

# a value of the database, or the default of database/data.sql when there is none
value() { local v; v="$(runuser -u postgres -- psql -X -At -d "$pgdb" -c "$1" 2>/dev/null | head -1)" || true; echo "${v:-$2}"; }
port="$(value "SELECT ParameterValue FROM dbo.Parameter WHERE ParameterKey = 'Net_IpdCommPort'" 31001)"
workgroup="$(value "SELECT ParameterValue FROM dbo.Parameter WHERE ParameterKey = 'Net_Workgroup'" WORKGROUP)"
xt_serial="$(value "SELECT SerialNumber FROM dbo.Storage WHERE Type = 1 ORDER BY SerialNumber LIMIT 1" 1010)"
xt_machine="$(value "SELECT RoutageMachineNum FROM dbo.Storage WHERE SerialNumber = $xt_serial" 1010)"
xt_user="$(value "SELECT NumUser FROM dbo.Storage WHERE SerialNumber = $xt_serial" 1)"
synchrodb_machine="$(value "SELECT NumRoutage FROM dbo.SynchroDBWatchDog WHERE MasterStatus = 1 ORDER BY NumRoutage LIMIT 1" 12)"

# start NAME DIR EXE ARGS...: stops the one of an earlier run, starts it in the background
start() {
  local name="$1" dir="$2"; shift 2
  if [ -f "$run/$name.pid" ] && kill -0 "$(cat "$run/$name.pid")" 2>/dev/null; then kill "$(cat "$run/$name.pid")"; sleep 0.5; fi
  (cd "$dir" && exec setsid mono "$@" > "$run/$name.log" 2>&1 < /dev/null) &
  echo $! > "$run/$name.pid"
}

start router "$bin/Stubs.RoutingService" RoutingService.exe "$port" 0x01020304 "$workgroup" Multicam="$xt_machine" SynchroDB="$synchrodb_machine" Scheduler="$synchrodb_machine"
for _ in $(seq 1 60); do (exec 3<>"/dev/tcp/127.0.0.1/$port") 2>/dev/null && break; sleep 0.5; done
(exec 3<>"/dev/tcp/127.0.0.1/$port") 2>/dev/null || { echo "the routing service did not start:"; cat "$run/router.log"; exit 1; }
start xt "$bin/Stubs.XtServer" XtServer.exe "$xt_serial" "$xt_user"
start synchrodb "$bin/SynchroDB" SynchroDB.exe
echo "routing service on 127.0.0.1:$port, XT $xt_serial (machine $xt_machine) started; logs in $run"
