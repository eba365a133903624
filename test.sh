#!/bin/bash
# Installs what is missing, builds everything and runs the tests under Mono.
# Closes with the line "N passed, N failed".
set -uo pipefail
cd "$(dirname "$0")"
if ! command -v mono >/dev/null || ! command -v sqlite3 >/dev/null || ! ls /usr/lib/x86_64-linux-gnu/libsqlite3.so >/dev/null 2>&1; then
  export DEBIAN_FRONTEND=noninteractive
  apt-get update -qq && apt-get install -y -qq mono-complete sqlite3 libsqlite3-dev >/dev/null || { echo "0 passed, 1 failed"; exit 1; }
fi
dotnet build tests/tests.csproj -nologo -v q || { echo "0 passed, 1 failed"; exit 1; }
mkdir -p tests/results
runner=$(ls ~/.nuget/packages/xunit.runner.console/2.9.3/tools/net48/xunit.console.exe)
home=$(mktemp -d /tmp/migapp-tests.XXXXXX)
rm -f tests/results/results.xml
# In the runner's own domain: unloading a test domain can hang in Mono's timer thread.
HOME=$home timeout 1800 mono "$runner" tests/bin/Debug/net48/MIGApp.Tests.dll -noshadow -appdomains denied -xml tests/results/results.xml
rm -rf "$home"
bash stubs/MigServer/run.sh stop >/dev/null 2>&1
python3 - <<'PY'
import sys, xml.etree.ElementTree as ET
try:
    a = ET.parse('tests/results/results.xml').getroot().find('assembly')
    passed, failed = int(a.get('passed')), int(a.get('failed')) + int(a.get('errors'))
except Exception:   # the runner ended without its results
    passed, failed = 0, 1
print(f"{passed} passed, {failed} failed")
sys.exit(1 if failed or passed == 0 else 0)
PY
