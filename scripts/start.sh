#!/usr/bin/env bash
# Starts velleTo: makes sure MariaDB and the program's database are up, builds the program and runs
# it under Mono, on $DISPLAY when there is one, else under Xvfb.
# "bash scripts/start.sh meters" first loads the sample configuration of stubs/ and starts the meter
# stand-in on its pseudo-terminal, with the registers of stubs/sample-registers.json.
set -euo pipefail
cd "$(dirname "$0")/.."
bash scripts/setup.sh velleto
dotnet build src/velleTo.csproj -v q -nologo
export MONO_IOMAP=all
if [ "${1:-}" = "meters" ]; then
  mysql -u root velleto < stubs/sample.sql
  mkdir -p stubs/bin
  gcc -shared -fPIC -o stubs/bin/libptyioctl.so stubs/ptyioctl.c -ldl
  export LD_PRELOAD="$PWD/stubs/bin/libptyioctl.so"
  python3 stubs/meter_sim.py /tmp/velleto-meters/ttyS0 stubs/sample-registers.json &
  trap 'kill $!' EXIT
  sleep 1
fi
cd src/bin/Debug/net48
if [ -n "${DISPLAY:-}" ]; then
  mono velleTo.exe
else
  xvfb-run -a -s "-screen 0 1280x1024x24" mono velleTo.exe
fi
