#!/usr/bin/env bash
# Starts SymeDex: installs what a fresh machine lacks, builds if needed, makes sure the printer
# (cups-pdf) is there, and runs the program in the working folder that keeps iprda.guru
# (SYMEDEX_DATA, default ./data). Without a display that answers it starts Xvfb.
set -e
cd "$(dirname "$0")"
. ./.ci/setup.sh
exe=002_SymeDex/src/bin/Debug/net48/SymeDex.exe
[ -f "$exe" ] || dotnet build SymeDex.sln
data=${SYMEDEX_DATA:-$PWD/data}
mkdir -p "$data"
cd "$data"
exec mono "$OLDPWD/$exe" "$@"
