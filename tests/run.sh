#!/usr/bin/env bash
# Builds the solution and runs the tests under Mono; the last line is "N passed, N failed".
set -u
cd "$(dirname "$0")/.."
root=$PWD

dotnet build CLEAR.sln -nologo -v q || { echo "0 passed, 1 failed"; exit 1; }
packages=$(dotnet nuget locals global-packages --list | sed 's/^global-packages: //')
runner="$packages/xunit.runner.console/2.9.3/tools/net472/xunit.console.exe"

# The tests get a HOME of their own: AppData (~/.config under Mono) is a temp folder.
export HOME=$(mktemp -d)
export MONO_IOMAP=all

xvfb-run -a mono "$runner" "$root/tests/CLEAR.Tests/bin/Debug/net48/CLEAR.Tests.dll" -noshadow -parallel none "$@" | tee "$HOME/xunit.out"
status=${PIPESTATUS[0]}

summary=$(grep -E 'Total: [0-9]+, Errors: [0-9]+, Failed: [0-9]+' "$HOME/xunit.out" | tail -n 1)
total=$(sed -E 's/.*Total: ([0-9]+).*/\1/' <<<"$summary")
errors=$(sed -E 's/.*Errors: ([0-9]+).*/\1/' <<<"$summary")
failed=$(sed -E 's/.*Failed: ([0-9]+).*/\1/' <<<"$summary")
skipped=$(sed -E 's/.*Skipped: ([0-9]+).*/\1/' <<<"$summary")
if [ -z "$summary" ]; then total=0; failed=1; errors=0; skipped=0; fi
failed=$((failed + errors))
[ "$status" -eq 0 ] || [ "$failed" -gt 0 ] || failed=1
echo "$((total - failed - skipped)) passed, $failed failed"
[ "$failed" -eq 0 ]
