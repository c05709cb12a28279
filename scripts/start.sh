#!/bin/bash
# Builds the program, makes sure the local Firebird server runs and the program's database
# exists (created from src/Database/schema.sql), then runs the program under Mono.
set -e
cd "$(dirname "$0")/.."
bash scripts/setup.sh
dotnet build src/RallaRen.csproj -c Release -nologo -v q
OUT=src/bin/Release/net48
DB=$(sed -n 's/^PATH=//p' "$OUT/Config.ini" | tr -d '\r')
SERVER=$(sed -n 's/^SERVER=//p' "$OUT/Config.ini" | tr -d '\r')
if [ ! -f "$DB" ]; then
  { echo "create database '$SERVER:$DB' user 'MYDB' password '<DB_PASSWORD>';"; cat src/Database/schema.sql; } | isql-fb -q -b
fi
cd "$OUT"
if [ -z "$DISPLAY" ]; then
  exec xvfb-run -a -s "-screen 0 1280x800x24" mono RallaRen.exe
fi
exec mono RallaRen.exe
