#!/bin/sh
# Part of the spectrometer stand-in: starts the simulated spectrometer (simulator.py, serial 1234)
# on /dev/ttyUSB0 with the pseudo-terminal shim, then runs the given command, or with no command
# builds and starts the program; the simulator stops when the command ends. Needs root for /dev.
set -e
here=$(cd "$(dirname "$0")" && pwd)
root=$(dirname "$(dirname "$here")")
gcc -shared -fPIC -O2 -o "$here/ptyshim.so" "$here/ptyshim.c" -ldl
python3 "$here/simulator.py" --port /dev/ttyUSB0 --serial 1234 > /tmp/simulator.log &
simulator=$!
trap 'kill $simulator 2>/dev/null' EXIT
while [ ! -e /dev/ttyUSB0 ]; do sleep 0.1; done
export LD_PRELOAD="$here/ptyshim.so" MONO_IOMAP=all
if [ $# -eq 0 ]; then
    dotnet build "$root/src" -v q -nologo
    cd "$root/src/bin/Debug/net48" && mono SpectrumStudioMDI.exe
else
    "$@"
fi
