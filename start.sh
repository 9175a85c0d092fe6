#!/bin/bash
# Start command: builds the program and the stand-ins into out/, starts the SQL Server and setup server stand-ins,
# writes the registry state and runs the wizard with run/ as its working folder (there the code's paths such as
# C:\SelravikEczane\ are names of files and folders). Both servers stop when the wizard exits.
set -e
root="$(cd "$(dirname "$0")" && pwd)"
out="$root/out"
run="$root/run"
mkdir -p "$out"
for p in src/TalreTo.csproj stubs/SqlServer/SqlServer.csproj stubs/SetupServer/SetupServer.csproj; do
    dotnet build "$root/$p" -c Release --artifacts-path "$out" -v q -nologo > "$out/build.log" 2>&1 \
        || { cat "$out/build.log"; exit 1; }
done
mkdir -p "$run/sql" "$run/tmp"
# On Windows C:\SelravikEczane and C:\SelravikEczane\ are one folder; here they are two names, and the code asks for the first.
mkdir -p "$run/C:\SelravikEczane"
export PATH="$root/stubs/bin:$PATH" MONO_REGISTRY_PATH="$run/registry" TMPDIR="$run/tmp/" \
    XDG_DESKTOP_DIR="$run/Desktop" NETSH_RULES="$run/netsh-rules.txt"
"$root/stubs/registry.sh"
cd "$run"
dotnet "$out/bin/SqlServer/release/SqlServer.dll" "$run/sql" > sqlserver.log 2>&1 &
sql=$!
dotnet "$out/bin/SetupServer/release/SetupServer.dll" 8085 "$root" > setupserver.log 2>&1 &
setup=$!
trap 'kill $sql $setup 2>/dev/null' EXIT
for i in $(seq 60); do
    grep -q "SqlServer ready" sqlserver.log && grep -q "SetupServer ready" setupserver.log && break
    sleep 0.5
done
grep -q "SqlServer ready" sqlserver.log && grep -q "SetupServer ready" setupserver.log \
    || { echo "A stand-in did not start: see run/sqlserver.log and run/setupserver.log" >&2; exit 1; }
if [ -z "$DISPLAY" ]; then
    xvfb-run -a mono "$out/bin/TalreTo/release/TalreTo.exe" "$@"
else
    mono "$out/bin/TalreTo/release/TalreTo.exe" "$@"
fi
