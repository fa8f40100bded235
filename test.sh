#!/usr/bin/env bash
# Builds the solution, runs the xunit tests under Xvfb with Mono, and ends with "N passed, N failed".
set -u
cd "$(dirname "$0")"
export MONO_IOMAP=all
dotnet build Robotics.sln -nologo -v q || { echo "build failed"; echo "0 passed, 1 failed"; exit 1; }
packages=$(dotnet nuget locals global-packages -l | sed 's/^global-packages: //')
runner="$packages/xunit.runner.console/2.9.3/tools/net48/xunit.console.exe"
log=$(mktemp)
xvfb-run -a mono "$runner" tests/bin/Debug/net48/Tests.dll -noshadow -parallel none 2>&1 | tee "$log"
status=${PIPESTATUS[0]}
summary=$(grep -E "Total: [0-9]+" "$log" | tail -n 1)
rm -f "$log"
count() { grep -oE "$1: [0-9]+" <<<"$summary" | grep -oE "[0-9]+" || echo 0; }
total=$(count Total); errors=$(count Errors); failed=$(count Failed); skipped=$(count Skipped)
if [ -z "$summary" ]; then echo "0 passed, 1 failed"; exit 1; fi
echo "$((total - errors - failed - skipped)) passed, $((failed + errors)) failed"
[ "$status" -eq 0 ] && [ "$((failed + errors))" -eq 0 ]
