#!/usr/bin/env bash
# Printer stand-in: real printers are devices, so two CUPS queues on the cups-pdf backend stand in for them.
# Starts Debian's cupsd when it isn't running and adds the queues; a printed page lands as a PDF in $HOME/PDF.
set -e
up() { lpstat -r 2>/dev/null | grep -q "is running"; }
up || cupsd
for i in $(seq 50); do up && break; sleep 0.2; done
for q in PDF_Drukarka_1 PDF_Drukarka_2; do
	lpadmin -p "$q" -E -v cups-pdf:/ -m lsb/usr/cups-pdf/CUPS-PDF_opt.ppd
done
lpadmin -d PDF_Drukarka_1
lpstat -d -v
