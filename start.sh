#!/bin/sh
# Builds the serial shim and the solution, starts the flow-computer stand-in on /dev/ttyUSB90
# (unless that port already exists) and the printer stand-in (in a temporary folder), runs the
# program with what it needs from stubs/ and stops the stand-ins (SIGTERM, by their process ids)
# when the program ends.
set -e
cd "$(dirname "$0")"
root=$PWD
link=/dev/ttyUSB90
fc=
cupsd=
printer=$(mktemp -d)
trap '[ -z "$fc" ] || { kill -TERM "$fc" 2>/dev/null; wait "$fc"; }
[ -z "$cupsd" ] || { kill -TERM "$cupsd"; while kill -0 "$cupsd" 2>/dev/null; do sleep 0.1; done; }
rm -rf "$printer"' EXIT
trap 'exit 130' INT TERM
gcc -shared -fPIC -o stubs/serialshim.so stubs/serialshim.c -ldl
dotnet build HitXMaster.sln -c Debug
if [ ! -e "$link" ]; then
    python3 stubs/flowcomputer.py --link "$link" &
    fc=$!
    i=0
    while [ ! -e "$link" ] && [ $i -lt 100 ]; do sleep 0.1; i=$((i + 1)); done
fi
cupsd=$(stubs/printer/start.sh "$printer")
echo "Printed pages go to $printer/printed.ps" >&2
CUPS_SERVER="$printer/cups.sock" MONO_IOMAP=all LD_PRELOAD="$root/stubs/serialshim.so" PATH="$root/stubs:$PATH" \
    mono src/HitXMaster/bin/Debug/net48/HitXMaster.exe "$@"
