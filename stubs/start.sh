#!/usr/bin/env bash
# Start command: a virtual serial line (socat), the device stand-in (device.py) on one end, the program under Mono
# on the other. The program's end is named like a USB serial port (PORT, default /dev/ttyUSB0) so fsD lists it.
set -e
cd "$(dirname "$0")/.."
PORT=${PORT:-/dev/ttyUSB0}
gcc -shared -fPIC -o stubs/ptyshim.so stubs/ptyshim.c -ldl
dotnet build MelroVo/MelroVo.csproj -v q -nologo
socat pty,raw,echo=0,link="$PORT" pty,raw,echo=0,link=/tmp/melrovo-device & SOCAT=$!
sleep 1
python3 stubs/device.py /tmp/melrovo-device --values stubs/values.txt & DEVICE=$!
trap 'kill $DEVICE $SOCAT' EXIT
LD_PRELOAD=$PWD/stubs/ptyshim.so MONO_IOMAP=all mono MelroVo/bin/Debug/net48/MelroVo.exe
