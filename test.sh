#!/usr/bin/env bash
# Builds the program, the stand-ins and the tests, then runs all tests under Mono and Xvfb.
set -eo pipefail
cd "$(dirname "$0")"
dotnet build tests/Configurator.Tests -nologo -v q
runner="${NUGET_PACKAGES:-$HOME/.nuget/packages}/xunit.runner.console/2.9.3/tools/net472/xunit.console.exe"
cd tests/Configurator.Tests/bin/Debug/net48
status=0
xvfb-run -a -s "-screen 0 1280x1024x24" mono "$runner" Configurator.Tests.dll -noshadow | tee xunit.log || status=$?
# The summary as the plain closing line: passed, failed.
sed -n 's/.*Total: \([0-9]*\), Errors: \([0-9]*\), Failed: \([0-9]*\), Skipped: \([0-9]*\).*/\1 \2 \3 \4/p' xunit.log |
    awk '{ print "tests: " $1 - $2 - $3 - $4 " passed, " $2 + $3 " failed" }'
exit $status
