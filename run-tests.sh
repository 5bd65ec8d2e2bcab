#!/usr/bin/env bash
# Builds the solution and runs every test class in its own Mono process under Xvfb (the program keeps its
# state in statics, so each class starts clean); prints "N passed, N failed, N skipped".
set -o pipefail
cd "$(dirname "$0")"
export MONO_IOMAP=all
dotnet build EvvoZa.sln -nologo -v:q -clp:NoSummary || exit 1
runner=$(ls ~/.nuget/packages/xunit.runner.console/2.9.3/tools/net48/xunit.console.exe)
dll=tests/EvvoZa.Tests/bin/Debug/EvvoZa.Tests.dll
classes=$(grep -lE "\[(Fact|Theory)" tests/EvvoZa.Tests/*.cs | xargs grep -ohE "^\s*public (sealed )?class \w+" | awk '{print $NF}' | grep -E "Tests$" | sort -u)
extra=("$@")
passed=0; failed=0; skipped=0; rc=0
for c in $classes; do
  log=$(mktemp)
  timeout ${TEST_TIMEOUT:-900} xvfb-run -a mono "$runner" "$dll" -noappdomain -parallel none -verbose -class "EvvoZa.Tests.$c" "${extra[@]}" 2>&1 | tee "$log"
  r=$?; [ $r -ne 0 ] && rc=$r
  t=$(grep -o 'Total: [0-9]*, Errors: [0-9]*, Failed: [0-9]*, Skipped: [0-9]*' "$log" | tail -1)
  if [ -z "$t" ]; then echo "$c: no result (exit $r)"; failed=$((failed+1)); rc=1; else
    set -- $(echo "$t" | tr -cs '0-9' ' ')
    passed=$((passed+$1-$2-$3-$4)); failed=$((failed+$2+$3)); skipped=$((skipped+$4)); fi
  rm -f "$log"
done
echo "$passed passed, $failed failed, $skipped skipped"
exit $rc
