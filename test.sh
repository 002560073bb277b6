#!/usr/bin/env bash
# Builds the program, the stand-ins and the tests, runs the tests under Mono and ends with the
# line "N passed, N failed".
set -u
cd "$(dirname "$0")"
dotnet build tests/UnityDBTool.Tests -nologo -v q || exit 1
out=tests/UnityDBTool.Tests/bin/Debug/net48
log=$(mktemp)
MONO_IOMAP=all mono "$out/xunit.console.exe" "$out/UnityDBTool.Tests.dll" -noappdomain 2>&1 | tee "$log"
status=${PIPESTATUS[0]}
summary=$(grep -o 'Total: [0-9]*, Errors: [0-9]*, Failed: [0-9]*, Skipped: [0-9]*' "$log" | tail -n 1)
rm -f "$log"
read -r total errors failed skipped <<<"$(echo "$summary" | tr -dc '0-9 ' | tr -s ' ')"
echo "$((${total:-0} - ${failed:-0} - ${skipped:-0})) passed, $((${failed:-0} + ${errors:-0})) failed"
[ -n "$summary" ] || exit 1
exit "$status"
