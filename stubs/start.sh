#!/usr/bin/env bash
# Starts the stand-ins and the program: the Kerberos realm for Windows sign-in, the SQL Server
# stand-in on localhost,1433 (or the port given) with the sample loaded, then SQLCompareTool under
# Mono. Without a DISPLAY it starts Xvfb on :99 with a window manager.
set -eu
cd "$(dirname "$0")/.."
port=${1:-1433}
dotnet build SQLCompare.sln -nologo -v q
source stubs/krb5-realm.sh $port
dotnet stubs/SqlServer/bin/Debug/net10.0/SqlServer.dll $port stubs/SqlServer/sample.sql &
server=$!
trap 'kill $server 2>/dev/null' EXIT
if [ -z "${DISPLAY:-}" ]; then
  export DISPLAY=:99
  Xvfb :99 -screen 0 1400x1000x24 >/dev/null 2>&1 &
  sleep 1
  matchbox-window-manager -use_titlebar no >/dev/null 2>&1 &
fi
for i in $(seq 1 100); do (echo > /dev/tcp/127.0.0.1/$port) 2>/dev/null && break; sleep 0.2; done
cd SQLCompareTool/bin/Debug/net48 && mono SQLCompareTool.exe
