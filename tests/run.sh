#!/bin/bash
# Builds the program and its tests, then runs the tests under Mono and Xvfb.
# The runner's XML report goes to tests/Crawler.Tests/bin/results.xml.
set -eu
cd "$(dirname "$0")/.."
dotnet build tests/Crawler.Tests -c Release -nologo -v q
export MONO_IOMAP=all
xvfb-run -a mono "${NUGET_PACKAGES:-$HOME/.nuget/packages}/xunit.runner.console/2.9.3/tools/net48/xunit.console.exe" \
	tests/Crawler.Tests/bin/Release/net48/Crawler.Tests.dll -parallel none -xml tests/Crawler.Tests/bin/results.xml
