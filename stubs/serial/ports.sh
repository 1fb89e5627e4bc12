#!/bin/bash
# Stand-in for the device's serial ports, for TestSoltarex: pseudo-terminals made by socat in the
# folder DIR, named as the code opens them (Mono opens a port name as a path, so DIR must be the
# program's working folder): loopback plugs on COM4, COM6, COM7 (main board) and COM8:, COM9:
# (serial option card 404551); scale-board stand-ins (ScaleBoard.exe) on COM2, COM3,
# \$device\COM10 and \$device\COM11. It also writes DIR/mono.config, to be given as MONO_CONFIG:
# Mono's serial code sets the modem lines of a port on opening, which a pseudo-terminal has not;
# there that call (set_signal) is answered by isatty, which succeeds on a terminal.
# usage: ports.sh start DIR | ports.sh stop DIR | ports.sh config DIR (only mono.config)
root=$(cd "$(dirname "$0")/../.." && pwd)
dir=$2
if [ "$1" = stop ]; then
    [ -f "$dir/pids" ] && kill $(cat "$dir/pids") 2>/dev/null
    rm -f "$dir/pids"
    exit 0
fi
mkdir -p "$dir"
sed 's#^\(\s*\)\(<dllmap dll="MonoPosixHelper" target\)#\1<dllmap dll="MonoPosixHelper"><dllentry dll="libc.so.6" name="set_signal" target="isatty"/></dllmap>\n\1\2#' \
    /etc/mono/config > "$dir/mono.config"
[ "$1" = config ] && exit 0
: > "$dir/pids"
for port in COM4 COM6 COM7 COM8: COM9:; do
    socat PTY,link="$dir/$port",raw,echo=0 PIPE & echo $! >> "$dir/pids"
done
for port in COM2 COM3 '\$device\COM10' '\$device\COM11'; do
    socat PTY,link="$dir/${port//\\/\\\\}",raw,echo=0 EXEC:"mono $root/out/stubs/serial/ScaleBoard.exe" & echo $! >> "$dir/pids"
done
for i in $(seq 50); do
    [ -e "$dir"/'\$device\COM11' ] && [ -e "$dir/COM9:" ] && exit 0
    sleep 0.1
done
echo "ports.sh: socat did not make the ports" >&2
exit 1
