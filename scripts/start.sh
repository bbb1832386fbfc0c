#!/bin/bash
# PostgreSQL と PDF プリンタを用意し、プログラムを Mono で起動する (フォント名は scripts/fonts.conf で IPA フォントに対応させる)。
set -e
ROOT="$(cd "$(dirname "$0")/.." && pwd)"
cd "$ROOT"
bash scripts/db.sh
bash scripts/printer.sh
dotnet build VELMEDOR.NormeVik/NormeVik.csproj -c Release -nologo -v q
export MONO_IOMAP=all FONTCONFIG_FILE="$ROOT/scripts/fonts.conf"
cd VELMEDOR.NormeVik/bin/Release/net48
exec mono VELMEDOR.NormeVik.exe "$@"
