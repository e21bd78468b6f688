#!/usr/bin/env bash
# Builds everything and runs the tests under Mono and Xvfb, against a private registry, HOME and TMPDIR.
set -uo pipefail
cd "$(dirname "$0")"
home=$(mktemp -d)
mkdir "$home/tmp"  # the test host's temp folder: the optimiser's "clean temporary files" empties it
dotnet build CALNOREN.slnx -nologo -v q || exit 1
out=$(mktemp)
xvfb-run -a -s "-screen 0 1024x768x24" dotnet test CALNOREN.slnx --no-build -nologo \
  -e HOME="$home" -e MONO_REGISTRY_PATH="$home/registry" -e MONO_IOMAP=all -e TMPDIR="$home/tmp" 2>&1 | tee "$out"
rc=${PIPESTATUS[0]}
passed=$(grep -oE 'Passed: +[0-9]+' "$out" | grep -oE '[0-9]+' | awk '{s+=$1} END {print s+0}')
failed=$(grep -oE 'Failed: +[0-9]+' "$out" | grep -oE '[0-9]+' | awk '{s+=$1} END {print s+0}')
echo "tests: ${passed:-0} passed, ${failed:-0} failed"
rm -rf "$home" "$out"
[ "$rc" -eq 0 ] && [ "${passed:-0}" -gt 0 ]
