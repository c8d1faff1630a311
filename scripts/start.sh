#!/usr/bin/env bash
# Starts the stand-ins on 127.0.0.1 and a program under Mono (inside Xvfb when there is no DISPLAY);
# stops the stand-ins when the program exits.
# Usage: scripts/start.sh [BrateRio | Updater [key Install|Upgrade] | example <Name>]
set -euo pipefail
if [ -z "${DISPLAY:-}" ]; then exec xvfb-run -a bash "$0" "$@"; fi
cd "$(dirname "$0")/.."
export MONO_IOMAP=all DOTNET_CLI_TELEMETRY_OPTOUT=1 DOTNET_NOLOGO=1
source scripts/stubs.sh
trap stop_stubs EXIT
for p in stubs/SqlServer stubs/CrmServer stubs/UpdateServer stubs/AppServer stubs/S3Server stubs/SmsGateway stubs/AmiServer; do
  if [ -d "$p" ]; then dotnet build "$p" -v q -nologo; fi
done
ARGS=()
# The updater's list addresses (Updater.exe.config at $1) point at the update stand-in.
updater_config() { sed "s|http://downloads.example/|$ENTERPRISE_UPDATE_URL|; s|https://store.example/|$ENTERPRISE_UPDATE_URL|" 010_Updater/App.config > "$1"; }
case "${1:-BrateRio}" in
  BrateRio)
    dotnet build 009_BrateRio/BrateRio.csproj -v q -nologo
    dotnet build 010_Updater/Updater.csproj -v q -nologo
    EXE=009_BrateRio/bin/Debug/net48/unix/BrateRio.exe
    # The update check and download addresses point at the update stand-in, which holds the updater's files
    # 009 fetches; it offers a newer BrateRio only when $ENTERPRISE_UPDATE_DIR/versions/BrateRio.txt says so.
    UPDATE_URL="${ENTERPRISE_UPDATE_URL:-http://127.0.0.1:5081/}"
    sed "s|http://updates.example/|$UPDATE_URL|; s|http://downloads.example/|$UPDATE_URL|" 009_BrateRio/App.config > "$EXE.config"
    mkdir -p "$ENTERPRISE_UPDATE_DIR/Downloads/Windows/Updater"
    cp 010_Updater/bin/Debug/net48/unix/Updater.{exe,dll,runtimeconfig.json} "$ENTERPRISE_UPDATE_DIR/Downloads/Windows/Updater/"
    updater_config "$(dirname "$EXE")/Updater.exe.config" ;;
  Updater)
    dotnet build 010_Updater/Updater.csproj -v q -nologo
    EXE=010_Updater/bin/Debug/net48/unix/Updater.exe
    updater_config "$EXE.config"
    ARGS=("${@:2}") ;;
  example)
    # A library's example (examples/<Name>): a few lines that call its main jobs on the stand-ins.
    NAME="${2:?usage: scripts/start.sh example <Name>}"
    dotnet build "examples/$NAME/$NAME.Example.csproj" -v q -nologo
    EXE="examples/$NAME/bin/Debug/net48/unix/$NAME.Example.exe" ;;
  *) echo "unknown program: $1" >&2; exit 2 ;;
esac
start_stubs
echo "CRM stand-in: $ENTERPRISE_CRM_URL  API key: $ENTERPRISE_CRM_KEY  SQL Server: $ENTERPRISE_SQL_SERVER  updates: $ENTERPRISE_UPDATE_URL ($ENTERPRISE_UPDATE_DIR)"
echo "App server: $ENTERPRISE_APP_URL  S3: $ENTERPRISE_S3_URL  SMS gateway: $ENTERPRISE_SMS_URL  AMI: 127.0.0.1:$ENTERPRISE_AMI_PORT"
mono "$EXE" "${ARGS[@]}"
# BrateRio hands over to the updater beside it, which starts BrateRio again: the stand-ins stay while they run.
while pgrep -f "$PWD/$(dirname "$EXE")/(Updater|BrateRio)\.exe" >/dev/null; do sleep 1; done
