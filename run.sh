#!/bin/bash
# Starts küchen-fuchs with Mono on the current display: builds it when needed, prepares the data
# folder when absent, and puts the stand-ins of stubs/ in place.
set -e
cd "$(dirname "$0")"
[ -f bin/kuechen-fuchs.exe ] || dotnet build src/kuechen-fuchs.csproj -v q -nologo
DATA="${XDG_DATA_HOME:-$HOME/.local/share}/kuechen-fuchs"
mkdir -p "$DATA"
for f in kuechen-fuchs.exe.config wellara.exe.config; do
  [ -f "$DATA/$f" ] || cp "src/data/$f" "$DATA/"
done
[ -f "$DATA/database.db3" ] || sqlite3 "$DATA/database.db3" < src/data/schema.sql
exec mono bin/kuechen-fuchs.exe "$@"
