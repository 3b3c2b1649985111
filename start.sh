#!/usr/bin/env bash
# Starts the kiosk the way a user does, against the stand-ins in stubs/ (see README): builds what
# changed, does the installer's part (the data folder and its first FolderTree.xml), starts the
# server stand-in and waits for it, runs BrimeFen.exe under Mono (under Xvfb when there is no
# display) and stops the server stand-in when the kiosk exits.
set -euo pipefail
cd "$(dirname "$0")"
PORT=8731
dotnet build BrimeFen.slnx -nologo -v q

DATA="/usr/share/Kol Pelvidex/Kol Pelvidex New Home Kiosk"
mkdir -p "$DATA"
[ -f "$DATA/FolderTree.xml" ] || cp stubs/KioskServer/site/iphone/foldertree.xml "$DATA/FolderTree.xml"

mono stubs/KioskServer/site/bin/KioskServer.exe $PORT >> stubs/KioskServer/server.log 2>&1 &
SERVER=$!
trap 'kill $SERVER 2>/dev/null' EXIT
for i in $(seq 100); do (exec 3<>/dev/tcp/127.0.0.1/$PORT) 2>/dev/null && break; sleep 0.1; done

export MONO_IOMAP=all
export ProgramFiles="$PWD/stubs/DownloadManager/bin/ProgramFiles"
if [ -n "${DISPLAY:-}" ]; then
  mono src/bin/Debug/net48/BrimeFen.exe
else
  xvfb-run -a -s "-screen 0 1280x1024x24" mono src/bin/Debug/net48/BrimeFen.exe
fi
