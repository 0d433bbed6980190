#!/usr/bin/env bash
# Builds everything and runs all tests, starting what they need (MariaDB, test certificate, SEFAZ and SMTP stand-ins).
set -uo pipefail
source "$(dirname "$0")/env.sh"
cd "$ROOT"
dotnet build AlbeLix.sln -nologo -v q || exit 1
bash scripts/db.sh start || exit 1
bash scripts/cert.sh || exit 1
bash scripts/sefaz.sh start || exit 1
bash scripts/smtp.sh start || exit 1
rm -rf "$ROOT/.run/testresults"
xvfb-run -a dotnet test tests/AlbeLix.Tests/AlbeLix.Tests.csproj --no-build -nologo \
  --logger "trx;LogFileName=results.trx" --results-directory "$ROOT/.run/testresults"
rc=$?
python3 - "$ROOT/.run/testresults/results.trx" <<'PY'
import sys, re
try:
    s = open(sys.argv[1], encoding="utf-8").read()
    c = re.search(r'<Counters [^>]*', s).group(0)
    get = lambda k: int(re.search(k + r'="(\d+)"', c).group(1))
    print("%d passed, %d failed" % (get("passed"), get("failed")))
except Exception:
    print("0 passed, 1 failed")
PY
exit $rc
