#!/bin/sh
# Builds everything and runs the tests under Mono, on a virtual display.
set -e
cd "$(dirname "$0")"
dotnet build Manila.slnx
packages=$(dotnet nuget locals global-packages --list | sed 's/^global-packages: *//')
MONO_IOMAP=all xvfb-run -a mono "$packages/xunit.runner.console/2.9.3/tools/net472/xunit.console.exe" tests/bin/Debug/net48/Tests.dll
