#!/bin/bash
# Builds the device stand-in, then builds and runs the tests under Mono and Xvfb.
set -e
cd "$(dirname "$0")/.."
make -s -C stubs
export LD_LIBRARY_PATH="$PWD/stubs/lib${LD_LIBRARY_PATH:+:$LD_LIBRARY_PATH}"
export MONO_IOMAP=all
xvfb-run -a dotnet test tests/MIROZA.Tests --filter 'FullyQualifiedName!~MainTests' "$@"
# The main-window tests run the program in AppDomains of their own; Mono now and then hangs in
# them, so a hung run is stopped and run again, up to three times. Each try runs in a process
# group of its own, and only that group is ended when the try takes over 240 s.
for i in 1 2 3; do
    setsid xvfb-run -a dotnet test tests/MIROZA.Tests --no-build --filter 'FullyQualifiedName~MainTests' "$@" &
    run=$!
    (sleep 240 && kill -KILL -- -$run) >/dev/null 2>&1 &
    watch=$!
    wait $run && passed=1 || passed=
    kill $watch 2>/dev/null || true
    [ -n "$passed" ] && exit 0
done
exit 1
