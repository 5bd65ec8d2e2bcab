#!/usr/bin/env bash
# Builds the solution and runs every test under Xvfb with Mono; prints "N passed, N failed".
set -eo pipefail
cd "$(dirname "$0")"
export MONO_IOMAP=all
dotnet build EvvoZa.sln -nologo -v:q -clp:NoSummary -p:OutputType=Library
runner=$(ls ~/.nuget/packages/xunit.runner.console/2.9.3/tools/net48/xunit.console.exe)
set +e
timeout ${TEST_TIMEOUT:-1500} xvfb-run -a mono "$runner" tests/EvvoZa.Tests/bin/Debug/EvvoZa.Tests.dll -noappdomain -parallel none -verbose "$@" | tee /tmp/evvoza-tests.log
rc=${PIPESTATUS[0]}
set -e
grep -o 'Total: [0-9]*, Errors: [0-9]*, Failed: [0-9]*, Skipped: [0-9]*' /tmp/evvoza-tests.log | tail -1 |
  awk -F'[^0-9]+' '{printf "%d passed, %d failed, %d skipped\n", $2-$3-$4-$5, $3+$4, $5}'
exit $rc
