#!/usr/bin/env bash
# Starts the stand-ins on 127.0.0.1 and a program under Mono (inside Xvfb when there is no DISPLAY);
# stops the stand-ins when the program exits. Usage: scripts/start.sh [BrateRio] | scripts/start.sh example <Name>
set -euo pipefail
cd "$(dirname "$0")/.."
export MONO_IOMAP=all DOTNET_CLI_TELEMETRY_OPTOUT=1 DOTNET_NOLOGO=1
source scripts/stubs.sh
trap stop_stubs EXIT
for p in stubs/SqlServer stubs/CrmServer stubs/AppServer stubs/S3Server stubs/SmsGateway; do if [ -d "$p" ]; then dotnet build "$p" -v q -nologo; fi; done
DIALOGS=yes # the program shows windows: inside Xvfb when there is no DISPLAY
case "${1:-BrateRio}" in
  BrateRio)
    dotnet build 009_BrateRio/BrateRio.csproj -v q -nologo
    EXE=009_BrateRio/bin/Debug/net48/unix/BrateRio.exe
    # The update check and download addresses point at this machine (nothing answers there: no update).
    UPDATE_URL="${ENTERPRISE_UPDATE_URL:-http://127.0.0.1:5081/}"
    sed -i "s|http://updates.example/|$UPDATE_URL|; s|http://downloads.example/|$UPDATE_URL|" "$EXE.config" ;;
  example)
    # A library's example (examples/<Name>): a few lines that call its main jobs on the stand-ins.
    NAME="${2:?usage: scripts/start.sh example <Name>}"
    dotnet build "examples/$NAME/$NAME.Example.csproj" -v q -nologo
    EXE="examples/$NAME/bin/Debug/net48/unix/$NAME.Example.exe"
    case "$NAME" in CalsaNor|EvveRen|GalvaNo) ;; *) DIALOGS=no ;; esac ;;
  *) echo "unknown program: $1" >&2; exit 2 ;;
esac
start_stubs
echo "CRM stand-in: $ENTERPRISE_CRM_URL  API key: $ENTERPRISE_CRM_KEY  SQL Server: $ENTERPRISE_SQL_SERVER"
echo "App server: $ENTERPRISE_APP_URL  S3: $ENTERPRISE_S3_URL  SMS gateway: $ENTERPRISE_SMS_URL"
if [ -z "${DISPLAY:-}" ] && [ "$DIALOGS" = yes ]; then xvfb-run -a mono "$EXE"; else mono "$EXE"; fi
