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
# The xunit console runner runs from the tests' folder, so Application.StartupPath is that folder, as the
# program's own folder is when it runs.
rm -f "$ROOT/.run/testresults.xml"
cd tests/AlbeLix.Tests/bin/Debug
xvfb-run -a mono xunit.console.exe AlbeLix.Tests.dll -parallel none -xml "$ROOT/.run/testresults.xml"
rc=$?
python3 - "$ROOT/.run/testresults.xml" <<'PY'
import sys, xml.etree.ElementTree as ET
try:
    a = ET.parse(sys.argv[1]).getroot().find("assembly")
    failed = int(a.get("failed")) + int(a.get("errors"))
    print("%s passed, %d failed" % (a.get("passed"), failed))
except Exception:
    print("0 passed, 1 failed")
PY
exit $rc
