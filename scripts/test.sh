#!/usr/bin/env bash
# Installs what is missing, starts MariaDB with a fresh test database, builds and runs the tests.
set -euo pipefail
cd "$(dirname "$0")/.."
bash scripts/db.sh velleto_test fresh
export MONO_IOMAP=all
xvfb-run -a dotnet test tests/velleTo.Tests.csproj "$@"
