#!/usr/bin/env bash
# Starts the stand-ins on 127.0.0.1 and a program under Mono (inside Xvfb when there is no DISPLAY);
# stops the stand-ins when the program exits. Usage: scripts/start.sh [BrateRio]
set -euo pipefail
cd "$(dirname "$0")/.."
export MONO_IOMAP=all DOTNET_CLI_TELEMETRY_OPTOUT=1 DOTNET_NOLOGO=1
source scripts/stubs.sh
trap stop_stubs EXIT
for p in stubs/SqlServer stubs/CrmServer; do if [ -d "$p" ]; then dotnet build "$p" -v q -nologo; fi; done
case "${1:-BrateRio}" in
  BrateRio)
    dotnet build 009_BrateRio/BrateRio.csproj -v q -nologo
    EXE=009_BrateRio/bin/Debug/net48/unix/BrateRio.exe
    # The update check and download addresses point at this machine (nothing answers there: no update).
    UPDATE_URL="${ENTERPRISE_UPDATE_URL:-http://127.0.0.1:5081/}"
    sed -i "s|http://updates.example/|$UPDATE_URL|; s|http://downloads.example/|$UPDATE_URL|" "$EXE.config" ;;
  *) echo "unknown program: $1" >&2; exit 2 ;;
esac
start_stubs
echo "CRM stand-in: $ENTERPRISE_CRM_URL  API key: $ENTERPRISE_CRM_KEY  SQL Server: $ENTERPRISE_SQL_SERVER"
if [ -z "${DISPLAY:-}" ]; then xvfb-run -a mono "$EXE"; else mono "$EXE"; fi
