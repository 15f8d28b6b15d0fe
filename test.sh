#!/usr/bin/env bash
# Builds everything and runs the tests under Mono (and Xvfb when there is no display), with the
# MongoDB stand-in started on 127.0.0.1:27017 unless one already listens there.
set -uo pipefail
cd "$(dirname "$0")"
dotnet build TopEmailMarketing.slnx -nologo -v q || exit 1
started=$(stubs/MongoStandIn/start-if-needed.sh)
runner=$(ls -d ~/.nuget/packages/xunit.runner.console/2.9.3/tools/net472)/xunit.console.exe
mkdir -p TestResults && rm -f TestResults/results.xml
display=(); [ -n "${DISPLAY:-}" ] || display=(xvfb-run -a)
"${display[@]}" mono "$runner" tests/bin/Debug/net48/Tests.dll -nologo -noshadow -xml TestResults/results.xml
code=$?
[ -n "$started" ] && kill "$started"
python3 - <<'PY'
import xml.etree.ElementTree as ET
try:
    a = ET.parse("TestResults/results.xml").getroot().find("assembly")
    print(f"{a.get('passed')} passed, {a.get('failed')} failed, {a.get('skipped')} skipped")
except Exception as e:
    print("0 passed, 1 failed")
PY
exit $code
