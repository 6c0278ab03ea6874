#!/usr/bin/env bash
# Stand-in for a printer, which this machine lacks: a CUPS queue "NameCardPDF"
# that prints every job into one PDF file, made the default printer with A4 paper.
# Mono's printing talks to CUPS, so the program prints to it as to a real printer.
# The PDF lands in $NAMECARD_PRINT_DIR (default /tmp/namecard-print)/namecard.pdf,
# each job replacing the last. Run as root; needs Debian's cups and cups-filters.
set -euo pipefail
out=${NAMECARD_PRINT_DIR:-/tmp/namecard-print}
mkdir -p "$out"
chmod 777 "$out"
if ! grep -q '^FileDevice Yes' /etc/cups/cups-files.conf; then
    echo 'FileDevice Yes' >> /etc/cups/cups-files.conf
    pkill -x cupsd || true
    sleep 1
fi
pgrep -x cupsd > /dev/null || cupsd
for i in $(seq 1 30); do
    lpstat -r > /dev/null 2>&1 && break
    sleep 1
done
lpadmin -p NameCardPDF -E -v "file://$out/namecard.pdf" \
    -m lsb/usr/cupsfilters/Generic-PDF_Printer-PDF.ppd -o PageSize=A4
lpadmin -d NameCardPDF
lpstat -r -d
