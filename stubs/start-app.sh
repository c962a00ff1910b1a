#!/usr/bin/env bash
# Starts the program here: builds it, brings up the sensor stand-in (unless --no-sensor), then
# runs the program under Mono with the pty shim, MONO_IOMAP=all, and Xvfb when there is no display.
#
#   stubs/start-app.sh [--no-sensor] [sensor stand-in options, see start-sensor.sh]
set -euo pipefail
here=$(cd "$(dirname "$0")" && pwd)
root=$(dirname "$here")
dotnet build "$root/src/HumidityTemperatureSensorApp/HumidityTemperatureSensorApp.csproj" -nologo -v q
if [[ ${1:-} == --no-sensor ]]; then
    shift
else
    "$here/start-sensor.sh" "$@"
    trap '"$here/start-sensor.sh" stop' EXIT
fi
[[ -f $here/ptyshim/ptyshim.so ]] || gcc -shared -fPIC -o "$here/ptyshim/ptyshim.so" "$here/ptyshim/ptyshim.c" -ldl
export MONO_IOMAP=all LD_PRELOAD=$here/ptyshim/ptyshim.so PATH=$here/bin:$PATH
exe=$root/src/HumidityTemperatureSensorApp/bin/Debug/net48/HumidityTemperatureSensorApp.exe
if [[ -n ${DISPLAY:-} ]]; then mono "$exe"; else xvfb-run -a -s "-screen 0 1400x900x24" mono "$exe"; fi
