#!/usr/bin/env bash
# Starts velleTo: makes sure MariaDB and the program's database are up, builds the program and runs
# it under Mono, on $DISPLAY when there is one, else under Xvfb.
set -euo pipefail
cd "$(dirname "$0")/.."
bash scripts/db.sh velleto
dotnet build src/velleTo.csproj -v q -nologo
export MONO_IOMAP=all
cd src/bin/Debug/net48
if [ -n "${DISPLAY:-}" ]; then
  exec mono velleTo.exe
else
  exec xvfb-run -a -s "-screen 0 1280x1024x24" mono velleTo.exe
fi
