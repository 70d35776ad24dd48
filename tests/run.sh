#!/bin/bash
# Builds the program and its tests, then runs the tests under Mono (with Xvfb for the forms).
# Ends with a line "N passed, N failed"; exits non-zero when the build or a test fails.
set -o pipefail
cd "$(dirname "$0")/.."
# ARTIFACTS=<folder> builds into that folder instead of the projects' bin/obj (for side-by-side builds)
if [ -n "$ARTIFACTS" ]; then
    dotnet build Lorvebex.sln -nologo -v:q --artifacts-path "$ARTIFACTS" || { echo "0 passed, 1 failed (build)"; exit 1; }
    OUT=$ARTIFACTS/bin/Lorvebex.Tests/debug
else
    dotnet build Lorvebex.sln -nologo -v:q || { echo "0 passed, 1 failed (build)"; exit 1; }
    OUT=tests/Lorvebex.Tests/bin/Debug/net48
fi
RUNNER=$(ls ~/.nuget/packages/xunit.runner.console/2.9.3/tools/net48/xunit.console.exe)
export MONO_IOMAP=all
timeout 1800 xvfb-run -a -s "-screen 0 1600x1000x24" mono "$RUNNER" "$OUT/Lorvebex.Tests.dll" -noshadow -parallel none -xml "$OUT/results.xml" "$@" | tee "$OUT/last-run.log"
python3 - "$OUT/results.xml" <<'PY'
import xml.etree.ElementTree as ET, sys
try:
    a = ET.parse(sys.argv[1]).getroot().find('assembly')
    passed, failed = int(a.get('passed')), int(a.get('failed')) + int(a.get('errors', '0'))
except Exception:
    passed, failed = 0, 1
print(f"{passed} passed, {failed} failed")
sys.exit(1 if failed else 0)
PY
