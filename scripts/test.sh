#!/usr/bin/env bash
# Builds, starts a throw-away MariaDB on 127.0.0.1:3307 with the schema, runs the tests under Xvfb
# and prints "N passed, N failed".
set -u
cd "$(dirname "$0")/.."
source scripts/mariadb.sh
dotnet build tests/EFTFPX.Tests/EFTFPX.Tests.csproj -v q -nologo || exit 1
data=$(mktemp -d)
start_db 3307 "$data"
# The runner is run from beside the program, where the program finds its updater.
bin=tests/EFTFPX.Tests/bin/Debug
cp "${NUGET_PACKAGES:-$HOME/.nuget/packages}"/xunit.runner.console/2.9.3/tools/net48/xunit.* "$bin"/
MONO_IOMAP=all timeout 1200 xvfb-run -a -s "-screen 0 1280x1024x24" mono "$bin"/xunit.console.exe "$bin"/EFTFPX.Tests.dll \
  -parallel none -noshadow -xml "$data/results.xml" "$@"
rc=$?
kill "$(cat "$data/mysqld.pid")" 2>/dev/null
passed=$(grep -o 'passed="[0-9]*"' "$data/results.xml" 2>/dev/null | head -1 | tr -dc 0-9)
failed=$(grep -o 'failed="[0-9]*"' "$data/results.xml" 2>/dev/null | head -1 | tr -dc 0-9)
echo "${passed:-0} passed, ${failed:-0} failed"
[ "$rc" -eq 0 ] && [ -n "$passed" ] && [ "$passed" -gt 0 ]
