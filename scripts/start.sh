#!/usr/bin/env bash
# Starts the program: builds it (incrementally), starts the CUPS PDF printer if it is not running,
# starts the device stand-in (stubs/device.py; arguments go to it) and runs the program under
# Mono with the pseudo-terminal shim, on the current X display or on Xvfb where there is none.
# The stand-in stops with the program.
set -euo pipefail
cd "$(dirname "$0")/.."
dotnet build src/Main -nologo -v q
scripts/printer.sh
gcc -shared -fPIC -o stubs/pty_shim.so stubs/pty_shim.c -ldl
python3 stubs/device.py "$@" &
device=$!
trap 'kill $device' EXIT
export LD_PRELOAD="$PWD/stubs/pty_shim.so"
exe=src/Main/bin/Debug/net48/Main.exe
if [ -n "${DISPLAY:-}" ]; then
    mono "$exe"
else
    xvfb-run -a -s "-screen 0 1280x900x24" mono "$exe"
fi
