#!/bin/bash
# Builds the device stand-in, then builds and runs the tests under Mono and Xvfb.
set -e
cd "$(dirname "$0")/.."
make -s -C stubs
export LD_LIBRARY_PATH="$PWD/stubs/lib${LD_LIBRARY_PATH:+:$LD_LIBRARY_PATH}"
export MONO_IOMAP=all
xvfb-run -a dotnet test tests/MIROZA.Tests "$@"
