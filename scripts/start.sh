#!/usr/bin/env bash
# Starts the program: builds it (incrementally), starts the CUPS PDF printer if it is not running,
# and runs it under Mono on the current X display, or on Xvfb where there is none.
set -euo pipefail
cd "$(dirname "$0")/.."
dotnet build src/Main -nologo -v q
scripts/printer.sh
exe=src/Main/bin/Debug/net48/Main.exe
if [ -n "${DISPLAY:-}" ]; then
    exec mono "$exe"
else
    exec xvfb-run -a -s "-screen 0 1280x900x24" mono "$exe"
fi
