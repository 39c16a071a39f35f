#!/bin/bash
# Installs what is missing, builds the program and the tests, and runs all tests under Xvfb with a
# temporary HOME (so the data folder and the registry are fresh); ends with "N passed, N failed".
set -e
cd "$(dirname "$0")/.."
if ! command -v mono >/dev/null || ! command -v xvfb-run >/dev/null || ! command -v sqlite3 >/dev/null; then
  apt-get update -q && DEBIAN_FRONTEND=noninteractive apt-get install -y -q mono-devel xvfb xauth sqlite3 libsqlite3-0
fi
dotnet build tests/KF.Tests.csproj -nologo -v q
runner="${NUGET_PACKAGES:-$HOME/.nuget/packages}/xunit.runner.console/2.9.3/tools/net472/xunit.console.exe"
home=$(mktemp -d)
set +e
HOME="$home" XDG_DATA_HOME= LANG=de_DE.UTF-8 xvfb-run -a -s "-screen 0 1280x1024x24" \
  mono "$runner" bin/tests/KF.Tests.dll -parallel none -noshadow "$@" | tee "$home/out.txt"
status=${PIPESTATUS[0]}
sed -n 's/.*Total: \([0-9]*\), Errors: \([0-9]*\), Failed: \([0-9]*\), Skipped: \([0-9]*\).*/\1 \2 \3 \4/p' "$home/out.txt" |
  { read total errors failed skipped; echo "$((total - errors - failed - skipped)) passed, $((errors + failed)) failed"; }
rm -rf "$home"
exit $status
