#!/usr/bin/env bash
# build.sh - builds the stand-ins for kernel32 (serial port) and SimConnect on
# this Linux machine, written for this program: stubs/lib/libkernel32.so and
# stubs/lib/libSimConnect.so. Safe to re-run from any directory.
set -euo pipefail
cd "$(dirname "${BASH_SOURCE[0]}")"
mkdir -p lib
gcc -shared -fPIC -O2 -Wall -o lib/libkernel32.so kernel32.c
gcc -shared -fPIC -O2 -Wall -o lib/libSimConnect.so simconnect.c
echo "built $(pwd)/lib/libkernel32.so $(pwd)/lib/libSimConnect.so"
