#!/usr/bin/env bash
# Builds the whole solution and runs every test project: the net48 ones with the xunit console
# runner under Mono (inside Xvfb, for the WinForms parts), the net10.0 ones with dotnet test.
set -uo pipefail
cd "$(dirname "$0")"
dotnet build HC06.slnx -nologo -v quiet || exit 1
packages=$(dotnet nuget locals global-packages -l | sed 's/^global-packages: //')
runner="$packages/xunit.runner.console/2.9.3/tools/net48/xunit.console.exe"
status=0
for dll in tests/*/bin/Debug/net48/*.Tests.dll; do
    [ -e "$dll" ] || continue
    timeout 900 xvfb-run -a mono "$runner" "$dll" -noshadow || status=1
done
for project in tests/*/*.csproj; do
    if grep -q "<TargetFramework>net10.0" "$project"; then
        dotnet test "$project" --no-build -nologo || status=1
    fi
done
exit $status
