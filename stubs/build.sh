#!/usr/bin/env bash
# build.sh - builds the kernel32 (serial port) and SimConnect stand-ins into stubs/lib.
set -euo pipefail
cd "$(dirname "${BASH_SOURCE[0]}")"
mkdir -p lib
gcc -shared -fPIC -O2 -Wall -o lib/libkernel32.so kernel32.c
gcc -shared -fPIC -O2 -Wall -o lib/libSimConnect.so simconnect.c
echo "built $(pwd)/lib/libkernel32.so $(pwd)/lib/libSimConnect.so"
