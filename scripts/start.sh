#!/usr/bin/env bash
# Starts AlbeLix.exe with what it needs: MariaDB, the test certificate, the SEFAZ and SMTP stand-ins.
# Uses $DISPLAY when set, else a private Xvfb on :99 (screenshots: xwd -root -display :99).
set -uo pipefail
source "$(dirname "$0")/env.sh"
cd "$ROOT"
[ -f 001_AlbeLix/bin/Debug/AlbeLix.exe ] || dotnet build AlbeLix.sln -nologo -v q || exit 1
bash scripts/db.sh start || exit 1
bash scripts/cert.sh || exit 1
bash scripts/sefaz.sh start || exit 1
bash scripts/smtp.sh start || exit 1
if [ -z "${DISPLAY:-}" ]; then
  export DISPLAY=:99
  pgrep -f "Xvfb :99" >/dev/null || { Xvfb :99 -screen 0 1366x768x24 >/dev/null 2>&1 & sleep 1; }
fi
cd 001_AlbeLix/bin/Debug
exec mono AlbeLix.exe "$@"
