#!/usr/bin/env bash
# Builds the kiosk, its stand-ins and its tests, starts the server stand-in, runs the tests under
# Xvfb with the xunit console runner, and stops the server stand-in (see README).
set -euo pipefail
cd "$(dirname "$0")"
PORT=8731
dotnet build BrimeFen.slnx -nologo -v q

mono stubs/KioskServer/site/bin/KioskServer.exe $PORT > /tmp/kiosk-test-server.log 2>&1 &
SERVER=$!
trap 'kill $SERVER 2>/dev/null' EXIT
for i in $(seq 100); do (exec 3<>/dev/tcp/127.0.0.1/$PORT) 2>/dev/null && break; sleep 0.1; done

export MONO_IOMAP=all
export ProgramFiles="$PWD/stubs/DownloadManager/bin/ProgramFiles"
RUNNER="$(dotnet nuget locals global-packages -l | sed 's/^global-packages: //')xunit.runner.console/2.9.3/tools/net48/xunit.console.exe"
timeout 900 xvfb-run -a -s "-screen 0 1280x1024x24" mono --debug "$RUNNER" tests/BrimeFen.Tests/bin/Debug/net48/BrimeFen.Tests.dll -parallel none "$@"
