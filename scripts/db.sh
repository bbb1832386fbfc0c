#!/bin/bash
# PostgreSQL をこのマシン上で起動し、スキーマを読み込む (CI と起動コマンドの両方が使う)。
#   NORMEVIK_PGDATA : クラスタを置く作業フォルダ (既定: /tmp/normevik-pgdata)
#   NORMEVIK_PGPORT : ポート (既定: 55432、127.0.0.1 のみで待ち受け)
#   --reset         : データベースを作り直してスキーマを読み込み直す
set -e
ROOT="$(cd "$(dirname "$0")/.." && pwd)"
PGDATA="${NORMEVIK_PGDATA:-/tmp/normevik-pgdata}"
PGPORT="${NORMEVIK_PGPORT:-55432}"
SCHEMA="$ROOT/VELMEDOR.NormeVik/Database/schema.sql"
BIN="$(ls -d /usr/lib/postgresql/*/bin | sort -V | tail -1)"
RESET=0; [ "$1" = "--reset" ] && RESET=1

as_pg() {
    if [ "$(id -u)" = "0" ]; then runuser -u postgres -- "$@"; else "$@"; fi
}

if [ ! -f "$PGDATA/PG_VERSION" ]; then
    mkdir -p "$PGDATA"
    [ "$(id -u)" = "0" ] && chown postgres "$PGDATA"
    as_pg "$BIN/initdb" -D "$PGDATA" -U postgres -A trust -E UTF8 --locale=C.UTF-8 >/dev/null
    RESET=1
fi
if ! as_pg "$BIN/pg_ctl" -D "$PGDATA" status >/dev/null 2>&1; then
    as_pg "$BIN/pg_ctl" -D "$PGDATA" -l "$PGDATA/server.log" -w \
        -o "-p $PGPORT -c listen_addresses=127.0.0.1 -k $PGDATA" start >/dev/null
fi
PSQL=("$BIN/psql" -h 127.0.0.1 -p "$PGPORT" -U postgres -v ON_ERROR_STOP=1 -q)
if [ "$RESET" = "1" ] || ! "${PSQL[@]}" -d normevik -c "select 1" >/dev/null 2>&1; then
    "${PSQL[@]}" -d postgres -c "drop database if exists normevik" \
        -c "drop role if exists normevik" \
        -c "create role normevik login password 'normevik'" \
        -c "create database normevik owner normevik encoding 'UTF8' template template0"
    if [ -f "$SCHEMA" ]; then
        "$BIN/psql" -h 127.0.0.1 -p "$PGPORT" -U normevik -d normevik -v ON_ERROR_STOP=1 -q -f "$SCHEMA" >/dev/null
    fi
fi
echo "PostgreSQL: 127.0.0.1:$PGPORT database normevik"
