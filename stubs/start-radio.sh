#!/usr/bin/env bash
# Stand-in for a radio on a serial cable: builds the pty shim and the radio stand-in, starts socat and the stand-in, prints the port.
# Usage: stubs/start-radio.sh MODELCODE FIRST SECOND VERSION PASSWORD   (FIRST, SECOND in hex; VERSION a.b.c.d)
#        stubs/start-radio.sh --build   (only builds stubs/ptyshim.so and stubs/radio/bin/Radio.exe)
# Prints the port to put in the PortName setting (line 1), then the pids of socat and the stand-in (line 2);
# stop them with `kill PID PID`. Both the stand-in and the program need LD_PRELOAD=<stubs>/ptyshim.so.
set -eu
here=$(cd "$(dirname "$0")" && pwd)
shim=$here/ptyshim.so
radio=$here/radio/bin/Radio.exe
if [ ! -f "$shim" ] || [ "$here/ptyshim.c" -nt "$shim" ]; then
    gcc -shared -fPIC -O2 -o "$shim" "$here/ptyshim.c" -ldl
fi
if [ ! -f "$radio" ] || [ -n "$(find "$here/radio/Radio.cs" "$here/radio/Radio.csproj" "$here/ControlNames.cs" "$here/AESsvr.cs" "$here/../src/ProtocolCodes.cs" "$here/../src/ByteConverter.cs" "$here/../src/ConfigSection.cs" "$here/../src/PacketBuilder.cs" -newer "$radio")" ]; then
    dotnet build "$here/radio/Radio.csproj" -nologo -v q -clp:NoSummary >&2
fi
if [ "${1:-}" = --build ]; then
    exit 0
fi
if [ $# -ne 5 ]; then
    sed -n 3,4p "$0" >&2
    exit 2
fi
dir=$(mktemp -d /tmp/radio.XXXXXX)
socat pty,raw,echo=0,link="$dir/radio" pty,raw,echo=0,link="$dir/port" </dev/null >"$dir/socat.log" 2>&1 &
socat_pid=$!
for _ in $(seq 100); do
    [ -e "$dir/radio" ] && [ -e "$dir/port" ] && break
    sleep 0.1
done
LD_PRELOAD=$shim mono "$radio" "$dir/radio" "$@" </dev/null >"$dir/radio.log" 2>&1 &
radio_pid=$!
for _ in $(seq 300); do
    grep -q '^ready' "$dir/radio.log" 2>/dev/null && break
    if ! kill -0 "$radio_pid" 2>/dev/null; then
        cat "$dir/radio.log" >&2
        kill "$socat_pid"
        exit 1
    fi
    sleep 0.1
done
echo "$dir/port"
echo "$socat_pid $radio_pid"
