#!/usr/bin/env bash
# Starts DorviTro.exe (the updater) from the program's folder, with the database and a local update server:
# python3 -m http.server on 127.0.0.1:8088 serving .run/updates (put updateAlbeLix.zip there), the address
# DorviTro's setting UrlAtualizacao points at (004_Updater/App.config).
set -uo pipefail
source "$(dirname "$0")/env.sh"
cd "$ROOT"
[ -f 001_AlbeLix/bin/Debug/DorviTro.exe ] || dotnet build AlbeLix.sln -nologo -v q || exit 1
bash scripts/db.sh start || exit 1
mkdir -p .run/updates
if ! (echo > /dev/tcp/127.0.0.1/8088) 2>/dev/null; then
  nohup python3 -m http.server 8088 --bind 127.0.0.1 --directory .run/updates > .run/updates.log 2>&1 &
  echo $! > .run/updates.pid
  sleep 1
fi
if [ -z "${DISPLAY:-}" ]; then
  export DISPLAY=:99
  pgrep -f "Xvfb :99" >/dev/null || { Xvfb :99 -screen 0 1366x768x24 >/dev/null 2>&1 & sleep 1; }
fi
cd 001_AlbeLix/bin/Debug
exec mono DorviTro.exe
