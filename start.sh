#!/usr/bin/env bash
# Builds, starts the stand-in cloud server on 127.0.0.1:5080 (the cloud URL of the default
# settings) and runs NorneDex Desktop under Mono; with no display, under xvfb-run.
set -e
cd "$(dirname "$0")"
dotnet build NorneDex.slnx
mono stubs/CloudApi/bin/Debug/net48/CloudApi.exe 5080 &
server=$!
trap 'kill $server' EXIT
cd 003_NorneDexDesktopControls/bin/Debug/net48
if [ -n "${DISPLAY:-}" ]; then mono NorneDexDesktop.exe; else xvfb-run -a -s "-screen 0 1400x900x24" mono NorneDexDesktop.exe; fi
