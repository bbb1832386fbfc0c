#!/bin/bash
# PostgreSQL を起動してスキーマを読み込み、プログラムを Mono で起動する。
set -e
ROOT="$(cd "$(dirname "$0")/.." && pwd)"
cd "$ROOT"
bash scripts/db.sh
dotnet build 002_VELMEDORNormeVik/NormeVik.csproj -c Release -nologo -v q
export MONO_IOMAP=all
cd 002_VELMEDORNormeVik/bin/Release/net48
exec mono VELMEDOR.NormeVik.exe "$@"
