#!/bin/bash
# Builds the device stand-in, then builds and runs the tests under Mono and Xvfb.
set -e
cd "$(dirname "$0")/.."
make -s -C stubs
export LD_LIBRARY_PATH="$PWD/stubs/lib${LD_LIBRARY_PATH:+:$LD_LIBRARY_PATH}"
export MONO_IOMAP=all
xvfb-run -a dotnet test tests/MIROZA.Tests --filter 'FullyQualifiedName!~MainTests' "$@"
# The main-window tests run the program in AppDomains of their own; Mono now and then hangs in
# them, so a hung run is stopped and run again, up to three times.
for i in 1 2 3; do
    timeout 240 xvfb-run -a dotnet test tests/MIROZA.Tests --no-build --filter 'FullyQualifiedName~MainTests' "$@" && exit 0
    pkill -f testhost.net48 || true
done
exit 1
