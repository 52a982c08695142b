#!/usr/bin/env bash
# Part 001's example: does the spreadsheet control's part for the three cell renderers and writes
# chart.png, chart3d.png and sparkline.png into the folder given (default ./example-output).
set -e
cd "$(dirname "$0")"
. ./.ci/setup.sh
dotnet build 001_SyncfusionWindowsFormsSpreadshee/example/Example.csproj
mono 001_SyncfusionWindowsFormsSpreadshee/example/bin/Debug/net48/Example.exe "${1:-example-output}"
