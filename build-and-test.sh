#!/usr/bin/env bash
# Builds everything, stubs/ included, and runs the tests under Mono: `xvfb-run -a ./build-and-test.sh`.
set -euo pipefail
cd "$(dirname "$0")"
stubs/build.sh
dotnet build tests/Tests.csproj
# A scratch HOME; minimizing to the tray needs a window manager.
scratch=$(mktemp -d)
openbox >/dev/null 2>&1 &
wm=$!
trap 'kill $wm 2>/dev/null; rm -rf "$scratch"' EXIT
export DOTNET_CLI_HOME="$HOME" NUGET_PACKAGES="${NUGET_PACKAGES:-$HOME/.nuget/packages}"
HOME="$scratch" MONO_IOMAP=all LD_LIBRARY_PATH="$PWD/stubs/lib" dotnet test tests/Tests.csproj --no-build
