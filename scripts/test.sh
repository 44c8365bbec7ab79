#!/usr/bin/env bash
# Builds and runs all tests: starts the PDF printer, builds the pseudo-terminal shim that the
# device tests need (stubs/pty_shim.c) and runs the tests on Xvfb. A test that runs over 5 minutes
# is stopped and named, so that a hang fails the run instead of holding it. Extra arguments go to
# dotnet test.
set -euo pipefail
cd "$(dirname "$0")/.."
scripts/printer.sh
gcc -shared -fPIC -o stubs/pty_shim.so stubs/pty_shim.c -ldl
LD_PRELOAD="$PWD/stubs/pty_shim.so" xvfb-run -a dotnet test laserscan.sln --blame-hang-timeout 5min --blame-hang-dump-type none "$@"
