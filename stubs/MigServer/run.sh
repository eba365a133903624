#!/bin/bash
# Replacement of the MIG server for development: builds the ASMX services, (re)creates the
# server database from data/sample.sql and serves www/ on 127.0.0.1:80 with Mono's ASP.NET.
# The web server is host/MigServerHost.exe, started with xsp4's options: Debian's xsp4 (4.2)
# does not start under Mono 6.8 (TypeLoadException on Mono.Security.Protocol.Tls types,
# mono/mono#18500), so it stands in for "xsp4 --address 127.0.0.1 --port 80 --root www --nonstop".
#
#   run.sh [data-folder]   build, reset the data, start (or keep) the server; waits until it answers
#                          (with MIGSERVER_KEEP=1 the data already there is kept)
#   run.sh stop            stop the server started by run.sh
#   run.sh status          print the pid, the data folder and the database file
#
# Data folder (default /tmp/migserver, or $MIGSERVER_HOME): migserver.db (the server data), server.pid, server.log.
# The running server reads the database named by MIGSERVER_DB at every request, so a reset
# (run.sh again) needs no restart; the server is restarted only when the build changed www/bin
# or the data folder changed.
set -euo pipefail
here="$(cd "$(dirname "$0")" && pwd -P)"
base="${MIGSERVER_HOME:-/tmp/migserver}"   # default data folder (MIGSERVER_HOME sets another)
state="$base.current"                # remembers the data folder of the running server
port=80
# Build and server run with the account's own HOME (NuGet cache, dotnet and Mono settings),
# whatever HOME the caller has (the tests give the app's data folder as HOME).
realhome="$(getent passwd "$(id -un)" | cut -d: -f6 || true)"
export HOME="${realhome:-$HOME}"

stop() {
  local dir pid
  dir="$(cat "$state" 2>/dev/null || echo "$base")"
  if [ -f "$dir/server.pid" ]; then
    pid="$(cat "$dir/server.pid")"
    if kill -0 "$pid" 2>/dev/null; then
      kill "$pid" 2>/dev/null || true
      for _ in $(seq 50); do kill -0 "$pid" 2>/dev/null || break; sleep 0.1; done
      kill -9 "$pid" 2>/dev/null || true
    fi
    rm -f "$dir/server.pid"
  fi
  rm -f "$state"
}

running() {
  local dir pid
  dir="$(cat "$state" 2>/dev/null)" || return 1
  [ -f "$dir/server.pid" ] || return 1
  pid="$(cat "$dir/server.pid")"
  kill -0 "$pid" 2>/dev/null
}

# One SOAP call over bash's /dev/tcp (no curl needed); prints the response.
soap() { # soap <path> <namespace> <operation> [body-xml]
  local body="<?xml version=\"1.0\" encoding=\"utf-8\"?><soap:Envelope xmlns:soap=\"http://schemas.xmlsoap.org/soap/envelope/\"><soap:Body><$3 xmlns=\"$2\">${4:-}</$3></soap:Body></soap:Envelope>"
  (
    exec 3<>"/dev/tcp/127.0.0.1/$port" || exit 0
    printf 'POST %s HTTP/1.0\r\nHost: 127.0.0.1\r\nContent-Type: text/xml; charset=utf-8\r\nSOAPAction: "%s%s"\r\nContent-Length: %d\r\n\r\n%s' \
      "$1" "$2" "$3" "${#body}" "$body" >&3
    timeout 60 cat <&3
  ) 2>/dev/null || true
}

case "${1:-}" in
  stop) stop; echo "MIG server stopped"; exit 0 ;;
  status)
    if running; then d="$(cat "$state")"; echo "running: pid $(cat "$d/server.pid"), data $d, database $d/migserver.db"; else echo "not running"; exit 1; fi
    exit 0 ;;
esac

data="$(mkdir -p "${1:-$base}" && cd "${1:-$base}" && pwd)"
bin_sum() { { cat "$here"/www/bin/* 2>/dev/null || true; } | md5sum; }

before="$(bin_sum)"
dotnet build "$here/MigServer.csproj" -nologo -v q >&2
after="$(bin_sum)"

# the server data, fresh from the sample SQL (MIGSERVER_KEEP=1 keeps data that is there)
if [ -z "${MIGSERVER_KEEP:-}" ] || [ ! -f "$data/migserver.db" ]; then
  rm -f "$data/migserver.db" "$data/migserver.db-journal" "$data/migserver.db-wal" "$data/migserver.db-shm"
  cat "$here/data/sample.sql" $(ls "$here"/data/*.sql | grep -v '/sample.sql$') | sqlite3 "$data/migserver.db"
fi

# waits until the three services answer (the first call also compiles the pages)
ns=http://dorlelor.com
wait_answer() {
  for _ in $(seq 240); do
    if ! kill -0 "$(cat "$data/server.pid")" 2>/dev/null; then
      echo "the server stopped; see $data/server.log" >&2; tail -20 "$data/server.log" >&2; exit 1
    fi
    if soap /MIGAppService/WebService.asmx $ns/MIGApp/ HelloWorld | grep -q '<HelloWorldResult>true</HelloWorldResult>'; then break; fi
    sleep 0.25
  done
  soap /MIGAppService/WebService.asmx $ns/MIGApp/ HelloWorld | grep -q '<HelloWorldResult>true</HelloWorldResult>' \
    || { echo "MIG server does not answer; see $data/server.log" >&2; tail -20 "$data/server.log" >&2; exit 1; }
  soap /MIGAppServiceUpdater/WebService.asmx $ns/IxtaNixServiceUpdater/ IsOnline | grep -q '<IsOnlineResult>true</IsOnlineResult>' \
    || { echo "MIGAppServiceUpdater does not answer; see $data/server.log" >&2; exit 1; }
  soap /MIGDBService/WebService.asmx $ns/MIGDBService/ IsAvailable | grep -q '<IsAvailableResult>true</IsAvailableResult>' \
    || { echo "MIGDBService does not answer; see $data/server.log" >&2; exit 1; }
}

if running && [ "$(cat "$state")" = "$data" ] && [ "$before" = "$after" ]; then
  wait_answer
  echo "MIG server running (pid $(cat "$data/server.pid")), data reset: $data/migserver.db"
  exit 0
fi
stop
if (exec 3<>/dev/tcp/127.0.0.1/$port) 2>/dev/null; then
  echo "port $port is taken by another program" >&2
  exit 1
fi

echo "$data" > "$state"
cd "$here/www"
MIGSERVER_DB="$data/migserver.db" setsid nohup mono "$here/www/bin/MigServerHost.exe" --address 127.0.0.1 --port $port --root "$here/www" --nonstop \
  > "$data/server.log" 2>&1 < /dev/null &
echo $! > "$data/server.pid"

wait_answer
echo "MIG server on http://127.0.0.1:$port (pid $(cat "$data/server.pid")), data $data/migserver.db, log $data/server.log"
