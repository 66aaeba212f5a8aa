#!/bin/bash
# Builds the program and its tests, then runs the tests under Mono (inside Xvfb, as some open forms).
set -o pipefail
cd "$(dirname "$0")/.."
dotnet build tests/Gestao.Tests.csproj -nologo -v q || exit 1
runner="$HOME/.nuget/packages/xunit.runner.console/2.9.3/tools/net48/xunit.console.exe"
export MONO_IOMAP=all
xvfb-run -a mono "$runner" tests/bin/Debug/Gestao.Tests.dll -noshadow | tee /tmp/gestao-tests.log
status=$?
line=$(grep -aE "Total: [0-9]+" /tmp/gestao-tests.log | tail -1)
total=$(echo "$line" | sed -E 's/.*Total: ([0-9]+).*/\1/')
errors=$(echo "$line" | sed -E 's/.*Errors: ([0-9]+).*/\1/')
failed=$(echo "$line" | sed -E 's/.*Failed: ([0-9]+).*/\1/')
skipped=$(echo "$line" | sed -E 's/.*Skipped: ([0-9]+).*/\1/')
if [ -z "$total" ]; then echo "0 passed, 1 failed"; exit 1; fi
echo "$((total - failed - errors - skipped)) passed, $((failed + errors)) failed, $skipped skipped"
exit $status
