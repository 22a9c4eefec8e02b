#!/usr/bin/env bash
# Builds every project and runs the tests under Mono (forms under a virtual X display).
set -euo pipefail
cd "$(dirname "$0")"
dotnet build Rallato.sln -c Release -nologo -v q
nuget_root=$(dotnet nuget locals global-packages --list | sed 's/^global-packages: *//')
runner="$nuget_root/xunit.runner.console/2.9.3/tools/net48/xunit.console.exe"
xvfb-run -a mono "$runner" tests/Rallato.Tests/bin/Release/net48/Rallato.Tests.dll -noappdomain -parallel none
