#!/usr/bin/env bash
# Installs what is missing, starts MariaDB with a fresh test database, builds and runs the tests.
set -euo pipefail
cd "$(dirname "$0")/.."
bash scripts/setup.sh velleto_test fresh
# A second database that the test user sees, as the program's own database sits beside the tests'.
mysql -u root -e "CREATE DATABASE IF NOT EXISTS velleto_test_beside;
  GRANT ALL ON velleto_test_beside.* TO 'velleto'@'localhost', 'velleto'@'127.0.0.1';"
mkdir -p stubs/bin
gcc -shared -fPIC -o stubs/bin/libptyioctl.so stubs/ptyioctl.c -ldl
# The tests poll meters on the stand-in's pseudo-terminal.
export LD_PRELOAD="$PWD/stubs/bin/libptyioctl.so"
export MONO_IOMAP=all
# Mono keeps the user's registry under $HOME/.mono (MONO_REGISTRY_PATH moves only the machine's):
# the tests get a home of their own, so that their settings leave the user's alone.
export NUGET_PACKAGES="${NUGET_PACKAGES:-$HOME/.nuget/packages}" DOTNET_CLI_HOME="${DOTNET_CLI_HOME:-$HOME}"
export HOME="$PWD/tests/bin/home"
mkdir -p "$HOME"
log=$(mktemp)
status=0
xvfb-run -a dotnet test tests/velleTo.Tests.csproj "$@" | tee "$log" || status=$?
# The counts once more, as "N passed, N failed".
sed -n 's/.*Failed: *\([0-9]*\), Passed: *\([0-9]*\).*/\2 passed, \1 failed/p' "$log" | tail -n 1
rm -f "$log"
exit $status
