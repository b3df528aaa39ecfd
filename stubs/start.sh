#!/usr/bin/env bash
# Starts the program against the jig stand-in (stubs/JigStandIn), which socat puts on a
# pseudo-terminal at a fixed path; stubs/ptyioctl.c lets Mono's SerialPort open that terminal.
set -eu
cd "$(dirname "$0")/.."
PORT=/tmp/ttyJIG
need=""
for p in mono:mono-complete socat:socat gcc:gcc; do command -v "${p%%:*}" >/dev/null || need="$need ${p#*:}"; done
[ -z "$need" ] || { apt-get update && DEBIAN_FRONTEND=noninteractive apt-get install -y $need; }
dotnet build -v q -nologo src/MellaRio/MellaRio.csproj >/dev/null
dotnet build -v q -nologo stubs/JigStandIn/JigStandIn.csproj >/dev/null
mkdir -p stubs/bin
[ -f stubs/bin/ptyioctl.so ] || gcc -shared -fPIC -o stubs/bin/ptyioctl.so stubs/ptyioctl.c -ldl
rm -f "$PORT"
socat PTY,link="$PORT",raw,echo=0 EXEC:"mono $PWD/stubs/JigStandIn/bin/Debug/net48/JigStandIn.exe" &
SOCAT_PID=$!
trap 'kill $SOCAT_PID 2>/dev/null' EXIT
while [ ! -e "$PORT" ]; do sleep 0.1; done
echo "Jig stand-in on port $PORT: type it in the port box and press Open."
MONO_IOMAP=all LD_PRELOAD="$PWD/stubs/bin/ptyioctl.so" mono src/MellaRio/bin/Debug/net48/MellaRio.exe
