#!/usr/bin/env bash
# SMTP stand-in: Debian's python3-aiosmtpd on 127.0.0.1:2525; every message received is written to .run/smtp/mail.log.
source "$(dirname "$0")/env.sh"
dir="$ROOT/.run/smtp"; mkdir -p "$dir"
case "${1:-start}" in
  start)
    if [ -f "$dir/pid" ] && kill -0 "$(cat "$dir/pid")" 2>/dev/null; then exit 0; fi
    nohup /usr/bin/python3 -u -m aiosmtpd -n -l 127.0.0.1:2525 >> "$dir/mail.log" 2>&1 &
    echo $! > "$dir/pid"
    for i in $(seq 1 50); do (echo > /dev/tcp/127.0.0.1/2525) 2>/dev/null && exit 0; sleep 0.2; done
    echo "smtp stand-in did not start" >&2; exit 1 ;;
  stop)
    [ -f "$dir/pid" ] && kill "$(cat "$dir/pid")" 2>/dev/null; rm -f "$dir/pid" ;;
esac
