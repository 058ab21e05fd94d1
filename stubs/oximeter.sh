#!/bin/sh
# Stand-in for the oximeter on its serial port (57600 baud): a pseudo-terminal made by socat,
# linked under a port name that Mono's SerialPort.GetPortNames lists, that answers each "MPB?"
# line with the bytes of a recording file, as the device sends its stored recordings.
# Stopping this script while the program is connected is how the connection is lost.
# Mono opens the port only with the modem-line stand-in preloaded: see stubs/ptymodem.c.
#
# Usage: stubs/oximeter.sh RECORDING [PORT]      PORT defaults to /dev/ttyUSB0
# Samples: stubs/recordings.bin, stubs/checksum-error.bin (made by stubs/recordings.py).

if [ "$1" = --answer ]; then
    while read -r Line; do
        case "$Line" in *"MPB?"*) cat "$2" ;; esac
    done
    exit 0
fi

[ -r "$1" ] || { echo "usage: $0 RECORDING [PORT]" >&2; exit 2; }
exec socat PTY,link="${2:-/dev/ttyUSB0}",raw,echo=0 SYSTEM:"exec '$(realpath "$0")' --answer '$(realpath "$1")'"
