#!/bin/bash
# Builds the app and starts it on the stand-in device's text screen.
set -e
cd "$(dirname "$0")"
dotnet build 002_migapp/migapp.csproj -nologo -v q -clp:NoSummary >&2
exec mono 002_migapp/bin/Debug/net48/Android.exe 002_migapp/bin/Debug/net48/migapp.dll "${1:-$HOME/.migapp-device}"
