#!/usr/bin/env bash
# Builds the ECUsim device stand-in and its LD_PRELOAD shim (bin/ptyshim.so) when needed, then
# runs the device until it is killed. It prints the /dev/serial/by-id link it makes.
# Usage: stubs/ecusim-device/start.sh [serial]
set -e
here="$(cd "$(dirname "$0")" && pwd)"
make -s -C "$here"
exec "$here/bin/ecusim-device" "$@"
