#!/usr/bin/env bash
# Starts MobileGate: builds, trusts the back-office stand-in's certificate for Mono, starts the
# back-office stand-in (https://127.0.0.1) in the background and the stand-in phone in the
# foreground; the server stops when the phone quits. The phone reads commands from standard input.
set -euo pipefail
cd "$(dirname "$0")"
dotnet build MobileGate.sln -nologo -v q -clp:ErrorsOnly >&2
cert-sync --user stubs/Servers/cert.pem >/dev/null
export MOBILEGATE_DATA_DIR="${MOBILEGATE_DATA_DIR:-$HOME/.mobilegate}"
export MOBILEGATE_PRINTERS="${MOBILEGATE_PRINTERS:-AC:3F:A4:11:22:33=ZQ520 Printer}"
export MOBILEGATE_PRINTER_FILE="${MOBILEGATE_PRINTER_FILE:-$MOBILEGATE_DATA_DIR/printer.zpl}"
mkdir -p "$MOBILEGATE_DATA_DIR"
dotnet stubs/Servers/bin/Debug/net10.0/Servers.dll "$@" >"$MOBILEGATE_DATA_DIR/server.log" 2>&1 &
server=$!
trap 'kill $server 2>/dev/null' EXIT
for _ in $(seq 50); do grep -q "Now listening" "$MOBILEGATE_DATA_DIR/server.log" 2>/dev/null && break; sleep 0.2; done
mono stubs/Device/bin/Debug/net48/*/Device.exe
