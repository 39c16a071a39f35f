#!/bin/bash
# Starts küchen-fuchs with Mono on the current display: builds it when needed, prepares the data
# folder when absent, and puts the stand-ins of stubs/ in place.
set -e
cd "$(dirname "$0")"
dotnet build src/kuechen-fuchs.csproj -v q -nologo
DATA="${XDG_DATA_HOME:-$HOME/.local/share}/kuechen-fuchs"
mkdir -p "$DATA"
for f in kuechen-fuchs.exe.config wellara.exe.config; do
  [ -f "$DATA/$f" ] || cp "src/data/$f" "$DATA/"
done
[ -f "$DATA/database.db3" ] || sqlite3 "$DATA/database.db3" < src/data/schema.sql
# The stand-in opener records the web addresses and help files that the program hands on.
export PATH="$PWD/stubs/opener:$PATH" MONO_HELP_VIEWER="$PWD/stubs/opener/xdg-open" KF_OPENED="$DATA/opened.txt"
exec mono bin/kuechen-fuchs.exe "$@"
