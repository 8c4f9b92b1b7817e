#!/usr/bin/env bash
# Builds the program, the stand-in cloud server and the tests, starts the server on a fresh copy
# of its sample data and runs the tests under Mono. Needs an X display (DISPLAY, e.g. Xvfb).
set -eu
root=$(cd "$(dirname "$0")/.." && pwd)
out=$root/tests/VelnoTix.Tests/bin/Debug/net48
dotnet build "$root/stubs/CloudServer" -nologo -v q
dotnet build "$root/tests/VelnoTix.Tests" -nologo -v q
cp -r "${NUGET_PACKAGES:-$HOME/.nuget/packages}/xunit.runner.console/2.9.3/tools/net48/." "$out/"
rm -rf "$out/SaveCustomerMessage.json" "$out"/1[0-9][0-9]*

work=$(mktemp -d)
cp -r "$root/stubs/CloudServer/data" "$work/data"
dotnet "$root/stubs/CloudServer/bin/Debug/net10.0/CloudServer.dll" --urls http://127.0.0.1:8888 --data "$work/data" > "$work/server.log" 2>&1 &
server=$!
trap 'kill $server; rm -rf "$work"' EXIT
for i in $(seq 100); do (exec 3<>/dev/tcp/127.0.0.1/8888) 2>/dev/null && break; sleep 0.2; done

# In its own AppDomain the assembly never unloads once Mono's file dialog has run, so the tests
# run in the runner's domain, which then reads the tests' App.config as its own.
cd "$out"
cp VelnoTix.Tests.dll.config xunit.console.exe.config
CLOUD_DATA="$work/data" CLOUD_LOG="$work/server.log" MONO_IOMAP=all mono xunit.console.exe VelnoTix.Tests.dll -noappdomain "$@"
