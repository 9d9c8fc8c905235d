#!/bin/sh
# Builds everything and runs all tests under Mono and Xvfb. Ends with "N passed, N failed".
set -e
cd "$(dirname "$0")"
dotnet build App.sln -nologo -v:q -nodeReuse:false
export MONO_IOMAP=all
RUNNER=$(ls ~/.nuget/packages/xunit.runner.console/2.9.3/tools/net48/xunit.console.exe)
set +e
xvfb-run -a mono "$RUNNER" tests/bin/Debug/net48/Tests.dll -noshadow -nocolor > test-output.txt 2>&1
rc=$?
set -e
cat test-output.txt
line=$(grep -E "^=== TEST EXECUTION SUMMARY|Total: [0-9]+" test-output.txt | tail -1)
total=$(echo "$line" | sed -nE 's/.*Total: ([0-9]+).*/\1/p')
failed=$(echo "$line" | sed -nE 's/.*Failed: ([0-9]+).*/\1/p')
errors=$(echo "$line" | sed -nE 's/.*Errors: ([0-9]+).*/\1/p')
skipped=$(echo "$line" | sed -nE 's/.*Skipped: ([0-9]+).*/\1/p')
total=${total:-0}; failed=${failed:-0}; errors=${errors:-0}; skipped=${skipped:-0}
[ "$rc" -ne 0 ] && [ "$failed" -eq 0 ] && failed=1
echo "$((total - failed - skipped)) passed, $((failed + errors)) failed"
[ "$rc" -eq 0 ]
