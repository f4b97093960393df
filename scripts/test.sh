#!/usr/bin/env bash
# Builds SYVIVO, starts it on a freshly loaded database, runs the tests against it and stops what it started.
set -uo pipefail
top=$(cd "$(dirname "$0")/.." && pwd)
cd "$top"
dotnet build src/SYVIVO/SYVIVO.csproj -nologo || exit 1
RESET_DB=1 bash scripts/start.sh || { bash scripts/stop.sh; exit 1; }
dotnet test tests/Tests.csproj -nologo
rc=$?
bash scripts/stop.sh
exit $rc
