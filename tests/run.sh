#!/usr/bin/env bash
# Builds everything and runs the tests under Mono, in a virtual display (forms need one).
set -eo pipefail
cd "$(dirname "$0")/.."
dotnet build tests/Garvevio.Tests -c Release -nologo -v q
runner=$(ls ~/.nuget/packages/xunit.runner.console/2.9.3/tools/net48/xunit.console.exe)
export HOME=${TEST_HOME:-$(mktemp -d)}
xvfb-run -a mono "$runner" tests/Garvevio.Tests/bin/Release/net48/Garvevio.Tests.dll -parallel none "$@"
