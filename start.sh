#!/usr/bin/env bash
# Starts the stand-in trust services (stubs/Server) on 127.0.0.1:${PORT:-5080} and the app on the
# stand-in Android device (stubs/Android), pointed at it; type device commands on stdin (tap, type,
# row, dialog, back, quit). ECAM_CONFIG picks the build (default DomesticDev); TRUST_ID answers as
# another trust (e.g. 27 for DomesticDemo). The server stops when the device quits.
set -euo pipefail
cd "$(dirname "$0")"
PORT="${PORT:-5080}"
APP=001_eCAMAndroid/bin/Debug/net48/eCAMAndroid.dll
SERVER=stubs/Server/bin/Debug/net10.0/Server.dll
DEVICE=stubs/Android/bin/Debug/net48/Android.Device.exe
LOG="${TMPDIR:-/tmp}/ecam-server-$PORT.log"
STAMP=stubs/Android/bin/start.built   # the last build start.sh made

if [ ! -f "$APP" ] || [ ! -f "$SERVER" ] || [ ! -f "$DEVICE" ] || [ ! -f "$STAMP" ] ||
   [ -n "$(find 001_eCAMAndroid 002_eCAMCore stubs -newer "$STAMP" \( -name '*.cs' -o -name '*.xml' -o -name '*.json' -o -name '*.csproj' \) -not -path '*/bin/*' -not -path '*/obj/*' -print -quit)" ]; then
  echo "Building the app, the device and the server (dotnet build)..." >&2
  { dotnet build 001_eCAMAndroid/eCAMAndroid.csproj -nologo -v q && dotnet build stubs/Server/Server.csproj -nologo -v q; } \
    > "${LOG%.log}-build.log" 2>&1 || { tail -20 "${LOG%.log}-build.log" >&2; exit 1; }
  touch "$STAMP"
fi

dotnet "$SERVER" --port "$PORT" --runtime "${TMPDIR:-/tmp}/ecam-server-$PORT" ${TRUST_ID:+--trust-id "$TRUST_ID"} > "$LOG" 2>&1 &
SERVER_PID=$!
trap 'kill "$SERVER_PID" 2>/dev/null || true' EXIT
for _ in $(seq 1 600); do
  grep -q "Stand-in trust services" "$LOG" && break
  kill -0 "$SERVER_PID" 2>/dev/null || { cat "$LOG" >&2; exit 1; }
  sleep 0.1
done
grep -q "Stand-in trust services" "$LOG" || { echo "the stand-in server did not start; see $LOG" >&2; exit 1; }
head -1 "$LOG" >&2

ECAM_SERVER="http://127.0.0.1:$PORT" ECAM_CONFIG="${ECAM_CONFIG:-DomesticDev}" mono "$DEVICE" "$@"
