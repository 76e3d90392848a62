#!/usr/bin/env bash
# Builds the whole solution and runs every test project: the net48 ones with the xunit console
# runner under Mono (inside Xvfb, for the WinForms parts), the net10.0 ones with dotnet test.
set -uo pipefail
cd "$(dirname "$0")"
dotnet build HC06.slnx -nologo -v quiet || exit 1
packages=$(dotnet nuget locals global-packages -l | sed 's/^global-packages: //')
runner="$packages/xunit.runner.console/2.9.3/tools/net48/xunit.console.exe"
log=$(mktemp)
status=0
for dll in tests/*/bin/Debug/net48/*.Tests.dll; do
    [ -e "$dll" ] || continue
    # A display that is not up yet fails every WinForms test at once: such a run is tried again.
    for attempt in 1 2 3; do
        timeout 900 xvfb-run -a mono "$runner" "$dll" -noshadow 2>&1 | tee "$log"
        result=${PIPESTATUS[0]}
        grep -q "Could not open display" "$log" || break
        sleep 2
    done
    [ "$result" = 0 ] || status=1
done
rm -f "$log"
for project in tests/*/*.csproj; do
    if grep -q "<TargetFramework>net10.0" "$project"; then
        dotnet test "$project" --no-build -nologo || status=1
    fi
done
exit $status
