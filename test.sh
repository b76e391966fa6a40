#!/usr/bin/env bash
# Builds the library and runs its tests under Mono inside Xvfb, with the stand-in printer of
# stubs/printer. Installs what is missing from Debian's packages first. Exits non-zero on a failure.
set -euo pipefail
cd "$(dirname "$0")"

missing=""
for package in mono-complete libgdiplus xvfb xauth poppler-utils; do
    dpkg-query -W -f='${Status}' "$package" 2>/dev/null | grep -q "install ok installed" || missing="$missing $package"
done
if [ -n "$missing" ]; then
    apt-get update
    DEBIAN_FRONTEND=noninteractive apt-get install -y $missing
fi

cupsd_pid=$(stubs/printer)
if [ -n "$cupsd_pid" ]; then
    trap 'kill "$cupsd_pid"' EXIT
fi

dotnet build tests/SilentImageUtilities.Tests -c Release
packages=$(dotnet nuget locals global-packages --list | sed 's/^global-packages: //')
MONO_IOMAP=all xvfb-run -a mono "$packages/xunit.runner.console/2.9.3/tools/net48/xunit.console.exe" \
    tests/SilentImageUtilities.Tests/bin/Release/net48/SilentImageUtilities.Tests.dll
