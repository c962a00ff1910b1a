#!/usr/bin/env bash
# Starts the sensor stand-in (no sensor is attached to these machines): builds the pty shim and
# the stand-in if needed, links a socat pty pair (/dev/ttyUSB90 <-> /tmp/sensor-pty), and runs
# SensorStandIn.exe under mono on its end, all in the background.
#
#   stubs/start-sensor.sh [--serial HEX] [--factory N] [--records N] [--pty PATH]   start (or restart
#                                                                                   the stand-in only)
#   stubs/start-sensor.sh stop                                                      stop what it started
#
# The options go to the stand-in unchanged. SENSOR_LINK sets the program-side link
# (default /dev/ttyUSB90; Mono's SerialPort.GetPortNames lists /dev/ttyUSB*). Run the program with
# LD_PRELOAD=<this folder>/ptyshim/ptyshim.so so that SerialPort.Open works on the pty.
# Logs and process ids are in /tmp/sensor-standin/.
set -euo pipefail
here=$(cd "$(dirname "$0")" && pwd)
link=${SENSOR_LINK:-/dev/ttyUSB90}
run=/tmp/sensor-standin
mkdir -p "$run"

stop() {
    for name in standin socat; do
        if [[ -f $run/$name.pid ]]; then
            kill "$(cat "$run/$name.pid")" 2>/dev/null || true
            rm -f "$run/$name.pid"
        fi
    done
}

if [[ ${1:-} == stop ]]; then
    stop
    exit 0
fi

pty=/tmp/sensor-pty
args=("$@")
for ((i = 0; i < ${#args[@]}; i++)); do
    [[ ${args[i]} == --pty ]] && pty=${args[i + 1]:-$pty}
done

# The shim (not committed: built here).
shim=$here/ptyshim/ptyshim.so
if [[ ! -f $shim || $here/ptyshim/ptyshim.c -nt $shim ]]; then
    gcc -shared -fPIC -o "$shim" "$here/ptyshim/ptyshim.c" -ldl
fi

# The stand-in, rebuilt when a source is newer than the build.
exe=$here/SensorStandIn/bin/Release/net48/SensorStandIn.exe
if [[ ! -f $exe ]] || [[ -n $(find "$here/SensorStandIn" -maxdepth 1 \( -name '*.cs' -o -name '*.csproj' \) -newer "$exe") ]]; then
    dotnet build "$here/SensorStandIn/SensorStandIn.csproj" -c Release --nologo -v q >"$run/build.log" 2>&1 \
        || { cat "$run/build.log" >&2; exit 1; }
fi

# A restart keeps a running pty pair (ignoreeof: the stand-in's end may close and reopen), so a
# program that has the port open stays on it.
if [[ -f $run/standin.pid ]]; then
    kill "$(cat "$run/standin.pid")" 2>/dev/null || true
    rm -f "$run/standin.pid"
fi
if ! { [[ -f $run/socat.pid ]] && kill -0 "$(cat "$run/socat.pid")" 2>/dev/null && [[ -e $link && -e $pty ]]; }; then
    stop
    rm -f "$link" "$pty"
    setsid socat pty,raw,echo=0,link="$link" pty,raw,echo=0,link="$pty",ignoreeof >"$run/socat.log" 2>&1 </dev/null &
    echo $! >"$run/socat.pid"
    for _ in $(seq 50); do [[ -e $link && -e $pty ]] && break; sleep 0.1; done
    [[ -e $link && -e $pty ]] || { echo "socat made no $link / $pty" >&2; cat "$run/socat.log" >&2; stop; exit 1; }
fi

setsid mono "$exe" --pty "$pty" "$@" >"$run/standin.log" 2>&1 </dev/null &
echo $! >"$run/standin.pid"
for _ in $(seq 300); do
    grep -q "ready" "$run/standin.log" && break
    kill -0 "$(cat "$run/standin.pid")" 2>/dev/null || break
    sleep 0.1
done
grep -q "ready" "$run/standin.log" || { echo "the stand-in did not start" >&2; cat "$run/standin.log" >&2; stop; exit 1; }
cat "$run/standin.log"
echo "program side: $link (run the program with LD_PRELOAD=$shim); stop: $0 stop"
