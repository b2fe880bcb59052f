#!/usr/bin/env bash
# Builds the whole solution and runs every NUnit test assembly under a virtual display.
set -eo pipefail
cd "$(dirname "$0")"
xbuild /nologo /v:minimal AppClient.sln
status=0
xvfb-run -a nunit-console -nologo -labels tests/*/bin/*.Tests.dll || status=$?
python3 - <<'PY'
import xml.etree.ElementTree as ET
r = ET.parse("TestResult.xml").getroot()
total = int(r.get("total")); failed = int(r.get("failures")) + int(r.get("errors"))
print("%d passed, %d failed" % (total - failed - int(r.get("not-run")), failed))
PY
exit $status
