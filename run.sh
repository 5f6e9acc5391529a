#!/usr/bin/env bash
# Starts ECUsim Commander: installs what is missing (setup.sh), builds when needed, starts the
# device stand-in (stubs/ecusim-device) and runs the program under Mono with the stand-in's shim.
# Arguments go to the program: a script file to open, --beta, --button-ui.
set -e
cd "$(dirname "$0")"
./setup.sh
dotnet build CyrezaEcuSim -nologo -v q
stubs/ecusim-device/start.sh &
trap "kill $!" EXIT
sleep 1
MONO_WINFORMS_XIM_STYLE=disabled LD_PRELOAD="$PWD/stubs/ecusim-device/bin/ptyshim.so" mono CyrezaEcuSim/bin/Debug/net48/CyrezaEcuSim.exe "$@"
