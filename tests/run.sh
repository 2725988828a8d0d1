#!/usr/bin/env bash
# Builds everything and runs the tests under Mono, in a virtual display (forms need one).
# Mono's WinForms runs in the default AppDomain only, so the runner is started beside the tests
# with -noappdomain, taking the tests' settings (the program's App.config) as its own.
set -eo pipefail
cd "$(dirname "$0")/.."
dotnet build tests/Garvevio.Tests -c Release -nologo -v q
out=tests/Garvevio.Tests/bin/Release/net48
cp ~/.nuget/packages/xunit.runner.console/2.9.3/tools/net48/*.dll ~/.nuget/packages/xunit.runner.console/2.9.3/tools/net48/xunit.console.exe "$out"
cp "$out/Garvevio.Tests.dll.config" "$out/xunit.console.exe.config"
export HOME=${TEST_HOME:-$(mktemp -d)}
cd "$out"
xvfb-run -a mono xunit.console.exe Garvevio.Tests.dll -parallel none -noappdomain "$@"
