#!/bin/bash
# The test command: builds the program, its stand-ins and its tests, starts the stand-ins, runs the tests
# under Mono (inside xvfb-run, for the windows) and stops the stand-ins.
set -e
cd "$(dirname "$0")"
KOK=$PWD
dotnet build stubs/SqlServer -c Release -o out/SqlServer -nologo -v q
dotnet build stubs/SetupServer -c Release -o out/SetupServer -nologo -v q
dotnet build tests/TalreTo.Tests.csproj -c Release -o out/tests -nologo -v q
# The test runner works in the tests' own folder, so the stand-ins work there too.
cd out/tests && rm -rf veri registry Desktop tmp 'C:\'* && mkdir -p tmp
export PATH="$KOK/stubs/bin:$PATH" TALRETO_KOK="$KOK" MONO_REGISTRY_PATH="$PWD/registry" TMPDIR="$PWD/tmp/" \
    XDG_DESKTOP_DIR="$PWD/Desktop" NETSH_RULES="$PWD/netsh-rules.txt"
dotnet ../SqlServer/SqlServer.dll veri > sqlserver.log 2>&1 &
SQL=$!
dotnet ../SetupServer/SetupServer.dll 8085 "$KOK" > setupserver.log 2>&1 &
WEB=$!
trap 'kill $SQL $WEB 2>/dev/null' EXIT
for i in $(seq 60); do grep -q ready sqlserver.log && grep -q ready setupserver.log && break; sleep 0.5; done
sh "$KOK/stubs/registry.sh"
RUNNER=$(ls ~/.nuget/packages/xunit.runner.console/2.9.3/tools/net472/xunit.console.exe)
set +e
xvfb-run -a mono "$RUNNER" TalreTo.Tests.dll -parallel none -noshadow | tee xunit.log
SONUC=${PIPESTATUS[0]}
sed -n 's/.*Total: \([0-9]*\), Errors: \([0-9]*\), Failed: \([0-9]*\), Skipped: \([0-9]*\).*/\1 \2 \3 \4/p' xunit.log |
    awk '{ print $1-$3-$4 " passed, " $3+$2 " failed, " $4 " skipped" }'
exit $SONUC
