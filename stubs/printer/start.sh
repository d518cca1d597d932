#!/bin/sh
# Stand-in for a printer: starts a private CUPS server in DIR (made if missing) listening on
# DIR/cups.sock, with one default queue, "Fake", whose jobs go unchanged to DIR/printed.ps.
# Prints cupsd's pid (also in DIR/cupsd.pid); stop it with kill -TERM. Clients need
# CUPS_SERVER=DIR/cups.sock. Needs root (cupsd runs its filters as nobody).
set -e
[ $# -eq 1 ] || { echo "usage: $0 DIR" >&2; exit 2; }
here=$(cd "$(dirname "$0")" && pwd)
mkdir -p "$1"
dir=$(cd "$1" && pwd)
chmod 755 "$dir"
mkdir -p "$dir/log" "$dir/spool" "$dir/cache" "$dir/state" "$dir/serverbin/filter"
for f in cupsd.conf cups-files.conf; do
    sed "s|@DIR@|$dir|g" "$here/$f" > "$dir/$f"
done
cp "$here/passthru" "$dir/serverbin/filter/passthru"
for d in backend daemon notifier; do
    ln -sfn "/usr/lib/cups/$d" "$dir/serverbin/$d"
done
: > "$dir/printed.ps"
chmod 666 "$dir/printed.ps"
cupsd -f -c "$dir/cupsd.conf" -s "$dir/cups-files.conf" </dev/null >"$dir/log/cupsd.out" 2>&1 &
pid=$!
echo $pid > "$dir/cupsd.pid"
i=0
while [ ! -S "$dir/cups.sock" ]; do
    kill -0 $pid 2>/dev/null || { cat "$dir/log/cupsd.out" >&2; exit 1; }
    [ $i -lt 100 ] || { kill -TERM $pid; echo "cupsd did not start" >&2; exit 1; }
    sleep 0.1
    i=$((i + 1))
done
export CUPS_SERVER="$dir/cups.sock"
# lpadmin warns that PPD files are deprecated; its output is shown only when it fails.
out=$(lpadmin -p Fake -E -v "file://$dir/printed.ps" -P "$here/printer.ppd" 2>&1 && lpadmin -d Fake 2>&1) ||
    { kill -TERM $pid; echo "$out" >&2; exit 1; }
echo $pid
