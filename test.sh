#!/usr/bin/env bash
# Installs what a fresh machine lacks (setup.sh), builds everything and runs all the tests, on an
# Xvfb display and with the device stand-in's shim.
set -e
cd "$(dirname "$0")"
./setup.sh
if [ -z "$DISPLAY" ]; then
    Xvfb :97 -screen 0 1280x1024x24 >/dev/null 2>&1 &
    trap "kill $!" EXIT
    export DISPLAY=:97
    sleep 1
fi
export MONO_WINFORMS_XIM_STYLE=disabled LD_PRELOAD="$PWD/stubs/ecusim-device/bin/ptyshim.so"
dotnet test CyrezaEcuSim.slnx "$@"
