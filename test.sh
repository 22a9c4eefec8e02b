#!/usr/bin/env bash
# Builds every project and runs the tests under Mono (forms under a virtual X display with a window manager).
set -euo pipefail
cd "$(dirname "$0")"
dotnet build Rallato.sln -c Release -nologo -v q
nuget_root=$(dotnet nuget locals global-packages --list | sed 's/^global-packages: *//')
runner="$nuget_root/xunit.runner.console/2.9.3/tools/net48/xunit.console.exe"
# openbox marks the active window, which Form.ActiveForm reads; the tests start once it manages the display
xvfb-run -a sh -c 'openbox & for i in $(seq 100); do xprop -root _NET_SUPPORTING_WM_CHECK | grep -q window && break; sleep 0.1; done
	exec mono "$0" tests/Rallato.Tests/bin/Release/net48/Rallato.Tests.dll -noappdomain -parallel none' "$runner"
