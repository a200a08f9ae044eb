#!/bin/bash
# Builds the program and its tests, then runs the tests under Mono and Xvfb.
# The runner's XML report goes to tests/Crawler.Tests/bin/results.xml.
set -eu
cd "$(dirname "$0")/.."
dotnet build tests/Crawler.Tests -c Release -nologo -v q
export MONO_IOMAP=all
# The tests run in the runner's own domain: unloading a test domain makes Mono abort the threads
# still in it, and an abort landing in its timer thread can leave the runner hung at exit.
xvfb-run -a mono "${NUGET_PACKAGES:-$HOME/.nuget/packages}/xunit.runner.console/2.9.3/tools/net48/xunit.console.exe" \
	tests/Crawler.Tests/bin/Release/net48/Crawler.Tests.dll -parallel none -noappdomain -xml tests/Crawler.Tests/bin/results.xml
