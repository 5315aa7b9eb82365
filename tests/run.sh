#!/usr/bin/env bash
# Builds every part and the stand-ins, starts the Kerberos realm and the SQL Server stand-in with
# its sample on port 14330, and runs all tests under Xvfb with a window manager.
set -eu
cd "$(dirname "$0")/.."
dotnet build SQLCompare.sln -nologo -v q
port=14330
source stubs/krb5-realm.sh $port
dotnet stubs/SqlServer/bin/Debug/net10.0/SqlServer.dll $port stubs/SqlServer/sample.sql > "${TMPDIR:-/tmp}/sqlserver-standin-$port.log" 2>&1 &
server=$!
trap 'kill $server 2>/dev/null' EXIT
for i in $(seq 1 100); do (echo > /dev/tcp/127.0.0.1/$port) 2>/dev/null && break; sleep 0.2; done
rm -f tests/SQLCompareTool.Tests/bin/Debug/net48/SQLServers.dat
xvfb-run -a -s "-screen 0 1400x1000x24" bash -c 'matchbox-window-manager -use_titlebar no & dotnet test tests/SQLCompareTool.Tests --no-build -nologo --logger "console;verbosity=normal"'
