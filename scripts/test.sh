#!/bin/bash
# ソリューションをビルドし、全テストを Mono (Xvfb 上) の xunit.console で実行する。
set -e
ROOT="$(cd "$(dirname "$0")/.." && pwd)"
cd "$ROOT"
dotnet build NormeVik.sln -c Release -nologo -v q -clp:ErrorsOnly
bash scripts/db.sh
export MONO_IOMAP=all FONTCONFIG_FILE="$ROOT/scripts/fonts.conf"
NUGET="$(dotnet nuget locals global-packages -l | sed 's/^global-packages: *//')"
RUNNER="$NUGET/xunit.runner.console/2.9.3/tools/net48/xunit.console.exe"
XVFB=(); [ -z "$DISPLAY" ] && XVFB=(xvfb-run -a -s "-screen 0 1280x1024x24")
"${XVFB[@]}" mono "$RUNNER" tests/bin/Release/net48/NormeVik.Tests.dll -parallel none -noappdomain "$@"
