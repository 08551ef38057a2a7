#!/usr/bin/env bash
# Stand-in for the device's serial line, not part of the program: builds the line shim
# (ptyshim.c) if needed and puts the device stand-in (DeviceStandIn.cs, built by `dotnet build
# stubs`) behind a pseudo-terminal at /dev/ttyUSB0 with socat. Given a command, it runs that
# command with the shim loaded (LD_PRELOAD) while the line is up; given none, it keeps the line
# up until it is stopped. DEVICE_ADDRESS sets the stand-in's device address (1 by default);
# DEVICE_READ_ONLY names a register (index and sub-index, 10 hex digits) whose writes it refuses.
set -eu
here=$(cd "$(dirname "$0")" && pwd)
[ -f "$here/ptyshim.so" ] || gcc -shared -fPIC -o "$here/ptyshim.so" "$here/ptyshim.c" -ldl
line=(socat pty,link=/dev/ttyUSB0,raw,echo=0 "EXEC:mono $here/bin/Debug/net48/DeviceStandIn.exe ${DEVICE_ADDRESS:-1} ${DEVICE_READ_ONLY:-}")
[ $# -gt 0 ] || exec "${line[@]}"
"${line[@]}" &
trap 'kill $!' EXIT
while [ ! -e /dev/ttyUSB0 ]; do sleep 0.1; done
LD_PRELOAD="$here/ptyshim.so" "$@"
