#!/usr/bin/env bash
# Starts the CUPS server if it is not running and makes a cups-pdf queue named PDF the default
# printer, so that printing works under Mono: each job becomes a PDF file (see README).
set -euo pipefail
if ! lpstat -r | grep -q 'is running'; then
    cupsd
    for _ in $(seq 50); do lpstat -r | grep -q 'is running' && break; sleep 0.1; done
fi
if ! lpstat -d 2>/dev/null | grep -q ': PDF$'; then
    lpadmin -p PDF -v cups-pdf:/ -E -P /usr/share/ppd/cups-pdf/CUPS-PDF_opt.ppd
    lpadmin -d PDF
fi
