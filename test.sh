#!/bin/sh
# Builds the program, the stand-ins and the tests, then runs all tests under Mono and Xvfb.
set -e
cd "$(dirname "$0")"
dotnet build tests/Configurator.Tests -nologo -v q
runner="${NUGET_PACKAGES:-$HOME/.nuget/packages}/xunit.runner.console/2.9.3/tools/net472/xunit.console.exe"
cd tests/Configurator.Tests/bin/Debug/net48
exec xvfb-run -a -s "-screen 0 1280x1024x24" mono "$runner" Configurator.Tests.dll -noshadow
