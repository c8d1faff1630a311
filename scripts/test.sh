#!/usr/bin/env bash
# Builds everything and runs every test. Starts the stand-ins the tests need on 127.0.0.1 and stops them after.
set -euo pipefail
cd "$(dirname "$0")/.."
export MONO_IOMAP=all
export DOTNET_CLI_TELEMETRY_OPTOUT=1 DOTNET_NOLOGO=1
source scripts/stubs.sh
trap stop_stubs EXIT
dotnet build Enterprise.sln -v q -nologo
start_stubs
# -m:1: one test project at a time, since Mono.Tests and Core.Tests share the stand-ins' data.
xvfb-run -a dotnet test Enterprise.sln --no-build -v q -nologo -m:1
