#!/usr/bin/env bash
# Builds and starts the program with the stand-in cloud server (stubs/CloudServer) beside it.
# The server keeps its data in .run/cloud (a copy of stubs/CloudServer/data made on first start)
# and writes the SMS codes to .run/cloud.log.
set -eu
root=$(cd "$(dirname "$0")" && pwd)
dotnet build "$root/stubs/CloudServer" -nologo -v q
dotnet build "$root/src" -nologo -v q
mkdir -p "$root/.run"
[ -d "$root/.run/cloud" ] || cp -r "$root/stubs/CloudServer/data" "$root/.run/cloud"
dotnet "$root/stubs/CloudServer/bin/Debug/net10.0/CloudServer.dll" --urls http://127.0.0.1:8888 --data "$root/.run/cloud" > "$root/.run/cloud.log" 2>&1 &
server=$!
trap 'kill $server' EXIT
cd "$root/src/bin/Debug/net48"
MONO_IOMAP=all mono VelnoTix.exe
