#!/bin/bash
# Starts/stops the SEFAZ stand-in (stubs/SefazStub) on http://127.0.0.1:18080/ in the background.
# Build it first (solution build, or: dotnet build stubs/SefazStub/SefazStub.csproj).
# Records are kept in .run/sefaz/data.xml, the log in .run/sefaz/sefaz.log.
ROOT="$(cd "$(dirname "$0")/.." && pwd)"
RUN="$ROOT/.run/sefaz"
PORT=18080
EXE="$ROOT/stubs/SefazStub/bin/Debug/SefazStub.exe"
PID="$RUN/sefaz.pid"

vivo() { [ -f "$PID" ] && kill -0 "$(cat "$PID")" 2>/dev/null; }
responde() { curl -s -o /dev/null "http://127.0.0.1:$PORT/"; }

case "$1" in
start)
    if vivo; then echo "sefaz: already running (pid $(cat "$PID"))"; exit 0; fi
    [ -f "$EXE" ] || { echo "sefaz: $EXE not built" >&2; exit 1; }
    mkdir -p "$RUN"
    nohup mono "$EXE" "$PORT" "$RUN/data.xml" >> "$RUN/sefaz.log" 2>&1 &
    echo $! > "$PID"
    for i in $(seq 1 50); do
        if responde; then echo "sefaz: listening on http://127.0.0.1:$PORT/ (pid $(cat "$PID"))"; exit 0; fi
        vivo || break
        sleep 0.2
    done
    echo "sefaz: did not start, see $RUN/sefaz.log" >&2; exit 1
    ;;
stop)
    if vivo; then
        kill "$(cat "$PID")"
        for i in $(seq 1 50); do vivo || break; sleep 0.1; done
        echo "sefaz: stopped"
    else echo "sefaz: not running"; fi
    rm -f "$PID"
    ;;
*)
    echo "usage: $0 start|stop" >&2; exit 2
    ;;
esac
