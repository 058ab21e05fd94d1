#!/bin/sh
# Stand-in for a printer: CUPS with a cups-pdf queue named PDF, made the default, so that Mono's
# printing finds it; each print job lands as a PDF in ~/PDF. Run as root; needs Debian's cups
# and printer-driver-cups-pdf.
set -e
running() { lpstat -r 2>/dev/null | grep -q "is running"; }
if ! running; then
    cupsd
    for i in 1 2 3 4 5 6 7 8 9 10; do
        running && break
        sleep 1
    done
fi
lpadmin -p PDF -E -v cups-pdf:/ -m lsb/usr/cups-pdf/CUPS-PDF_noopt.ppd
lpadmin -d PDF
