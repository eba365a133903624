#!/bin/bash
# Starts the replacement MIG servers (keeping their data), builds the app and starts it on the
# stand-in device's text screen. The device's data folder is the first argument; each
# --extra [<bundle>/]<key>=<value> is an extra of the launch intent, as from a caller app.
set -e
cd "$(dirname "$0")"
MIGSERVER_KEEP=1 bash stubs/MigServer/run.sh >&2
dotnet build migapp/migapp.csproj -nologo -v q -clp:NoSummary >&2
exec mono migapp/bin/Debug/net48/Android.exe migapp/bin/Debug/net48/migapp.dll "$@"
