# Common environment for the scripts: sourced, not run.
ROOT="$(cd "$(dirname "${BASH_SOURCE[0]}")/.." && pwd)"
export MONO_IOMAP=all
export ALBELIX_DB_PORT="${ALBELIX_DB_PORT:-3307}"
mkdir -p "$ROOT/.run"
if ! locale -a 2>/dev/null | grep -qi '^pt_BR.utf8$'; then
  if [ -f /etc/locale.gen ]; then
    sed -i 's/^# *pt_BR.UTF-8 UTF-8/pt_BR.UTF-8 UTF-8/' /etc/locale.gen
    locale-gen >/dev/null 2>&1 || true
  fi
fi
export LANG=pt_BR.UTF-8
