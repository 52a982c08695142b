#!/usr/bin/env bash
# Builds everything and runs all tests under Mono (Xvfb and the cups-pdf printer started as needed).
set -e
cd "$(dirname "$0")"
. ./.ci/setup.sh
dotnet build SymeDex.sln
packages=$(dotnet nuget locals global-packages -l | sed 's/^global-packages: //')
# The runner sits beside Tests.dll and keeps one AppDomain, so AppDomain.BaseDirectory is the
# folder that holds the slip templates, as it is for SymeDex.exe.
cp "$packages"/xunit.runner.console/2.9.3/tools/net48/* tests/bin/Debug/net48/
mono tests/bin/Debug/net48/xunit.console.exe tests/bin/Debug/net48/Tests.dll -appdomains denied "$@"
