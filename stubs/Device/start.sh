#!/bin/sh
# Plugs in the device stand-in: a pseudo-terminal linked as $1 (COMn) in the working folder, where
# the program runs, answered by DeviceStandIn.exe. Further arguments go to it (--boot, --firmware
# X.YY). Stop it with Ctrl-C or by ending this script: the link goes, and the device is unplugged.
here=$(cd "$(dirname "$0")" && pwd)
exec socat pty,link="$1",raw,echo=0 EXEC:"mono $here/bin/Debug/net48/DeviceStandIn.exe $*"
