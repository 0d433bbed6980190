#!/usr/bin/env bash
# Private MariaDB for AlbeLix: scripts/db.sh start|stop
# Data in .run/db, socket/pid/log in .run/, port 127.0.0.1:${ALBELIX_DB_PORT:-3307}.
# First start: creates user albelix/albelix and loads the schemas into albelix and albelix_admin.
set -e
ROOT="$(cd "$(dirname "$0")/.." && pwd)"
RUN="$ROOT/.run"
DATA="$RUN/db"
PORT="${ALBELIX_DB_PORT:-3307}"
SOCK="$RUN/mariadb.sock"
PIDF="$RUN/mariadb.pid"
LOG="$RUN/mariadb.log"
SQL() { mariadb --no-defaults -uroot --socket="$SOCK" "$@"; }

rodando() { [ -f "$PIDF" ] && kill -0 "$(cat "$PIDF")" 2>/dev/null; }

case "$1" in
start)
    if rodando; then echo "MariaDB já em execução (porta $PORT)"; exit 0; fi
    mkdir -p "$RUN"
    if [ ! -d "$DATA/mysql" ]; then
        mariadb-install-db --no-defaults --user=root --datadir="$DATA" --auth-root-authentication-method=socket \
            --lower-case-table-names=1 --skip-test-db >"$RUN/mariadb-install.log" 2>&1
    fi
    setsid mariadbd --no-defaults --user=root --datadir="$DATA" --port="$PORT" --bind-address=127.0.0.1 \
        --socket="$SOCK" --pid-file="$PIDF" --log-error="$LOG" --lower-case-table-names=1 \
        --character-set-server=utf8mb4 --collation-server=utf8mb4_general_ci \
        --skip-name-resolve </dev/null >/dev/null 2>&1 &
    for i in $(seq 1 60); do
        SQL -e "SELECT 1" >/dev/null 2>&1 && break
        sleep 0.5
    done
    SQL -e "SELECT 1" >/dev/null || { echo "MariaDB não iniciou; veja $LOG"; exit 1; }
    # Carga inicial (repetida enquanto não terminar com sucesso)
    if [ ! -f "$DATA/albelix-carregado" ]; then
        SQL -e "DROP DATABASE IF EXISTS albelix; DROP DATABASE IF EXISTS albelix_admin;
                CREATE DATABASE albelix CHARACTER SET utf8mb4; CREATE DATABASE albelix_admin CHARACTER SET utf8mb4;
                CREATE USER IF NOT EXISTS 'albelix'@'127.0.0.1' IDENTIFIED BY 'albelix';
                CREATE USER IF NOT EXISTS 'albelix'@'localhost' IDENTIFIED BY 'albelix';
                GRANT ALL ON albelix.* TO 'albelix'@'127.0.0.1'; GRANT ALL ON albelix_admin.* TO 'albelix'@'127.0.0.1';
                GRANT ALL ON albelix.* TO 'albelix'@'localhost'; GRANT ALL ON albelix_admin.* TO 'albelix'@'localhost';"
        SQL albelix <"$ROOT/002_MelviRoClasses/sql/albelix.sql"
        SQL albelix_admin <"$ROOT/stubs/admin/albelix_admin.sql"
        touch "$DATA/albelix-carregado"
    fi
    echo "MariaDB pronto em 127.0.0.1:$PORT"
    ;;
stop)
    if rodando; then
        PID="$(cat "$PIDF")"
        kill "$PID"
        while kill -0 "$PID" 2>/dev/null; do sleep 0.3; done
        echo "MariaDB parado"
    else
        echo "MariaDB não está em execução"
    fi
    ;;
*)
    echo "uso: $0 start|stop"; exit 2 ;;
esac
