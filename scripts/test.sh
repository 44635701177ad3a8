#!/usr/bin/env bash
# Installs what is missing, starts MariaDB with a fresh test database, builds and runs the tests.
set -euo pipefail
cd "$(dirname "$0")/.."
bash scripts/setup.sh velleto_test fresh
mkdir -p stubs/bin
gcc -shared -fPIC -o stubs/bin/libptyioctl.so stubs/ptyioctl.c -ldl
# The tests poll meters on the stand-in's pseudo-terminal.
export LD_PRELOAD="$PWD/stubs/bin/libptyioctl.so"
export MONO_IOMAP=all
log=$(mktemp)
status=0
xvfb-run -a dotnet test tests/velleTo.Tests.csproj "$@" | tee "$log" || status=$?
# The counts once more, as "N passed, N failed".
sed -n 's/.*Failed: *\([0-9]*\), Passed: *\([0-9]*\).*/\2 passed, \1 failed/p' "$log" | tail -n 1
rm -f "$log"
exit $status
