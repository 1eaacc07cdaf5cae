#!/usr/bin/env bash
# The start: builds the app, starts the replacement servers on a free port, points the app's three
# settings at them and runs the device, which reads its commands from stdin (see README).
set -euo pipefail
cd "$(dirname "$0")/.."
dotnet build stubs/Servers/Servers.csproj -nologo -v q >&2
dotnet build stubs/Device/Device.csproj -nologo -v q >&2
home="${LORRANO_HOME:-$HOME/.lorrano}"
log=$(mktemp)
dotnet stubs/Servers/bin/Debug/net10.0/Servers.dll 0 "$home/outbox" >"$log" &
server=$!
trap 'kill $server 2>/dev/null; rm -f "$log"' EXIT
until grep -q '^listening ' "$log"; do kill -0 $server; sleep 0.1; done
url=$(sed -n 's/^listening //p' "$log")
export IGI_MEMBERS_URL="$url" IGI_MANDRILL_URL="$url" IGI_INTERNET_CHECK_URL="${IGI_INTERNET_CHECK_URL:-$url/}"
export DEVICE_FILES_DIR="${DEVICE_FILES_DIR:-$home/files}"
echo "servers: $url  outbox: $home/outbox  private files: $DEVICE_FILES_DIR" >&2
dotnet stubs/Device/bin/Debug/net10.0/Device.dll
