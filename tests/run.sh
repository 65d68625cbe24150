#!/usr/bin/env bash
# Builds the whole solution and runs the xunit tests under Mono (windows under xvfb-run);
# the last line is "N passed, N failed", taken from the runner's totals.
set -u
cd "$(dirname "$0")/.."
export MONO_IOMAP=all
dotnet build ConfigQuantum.sln -c Debug -nologo -v q -clp:ErrorsOnly || exit 1
runner="${NUGET_PACKAGES:-$HOME/.nuget/packages}/xunit.runner.console/2.9.3/tools/net48/xunit.console.exe"
out=$(mktemp)
xvfb-run -a mono "$runner" tests/ConfigQuantum.Tests/bin/Debug/net48/ConfigQuantum.Tests.dll \
  -noappdomain -parallel none "$@" 2>&1 | tee "$out"
rc=${PIPESTATUS[0]}
totals=$(grep -E 'Total: [0-9]+' "$out" | tail -n 1)
num() { echo "$totals" | sed -E "s/.*$1: ([0-9]+).*/\1/"; }
if [ -n "$totals" ]; then
  echo "$(( $(num Total) - $(num Failed) - $(num Errors) - $(num Skipped) )) passed, $(( $(num Failed) + $(num Errors) )) failed"
else
  echo "0 passed, 1 failed"; rc=1
fi
rm -f "$out"
exit $rc
