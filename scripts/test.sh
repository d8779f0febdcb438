#!/usr/bin/env bash
# Installs what is missing, builds everything and runs all tests under Mono and Xvfb.
set -eu
cd "$(dirname "$0")/.."
bash scripts/install.sh
dotnet build PriceWatch.slnx -nologo -v q
runner="$(dotnet nuget locals global-packages -l | sed 's/^global-packages: //')/xunit.runner.console/2.9.3/tools/net472/xunit.console.exe"
xvfb-run -a mono "$runner" 001_PriceWatch/tests/PriceWatch.Tests/bin/Debug/net48/PriceWatch.Tests.dll -parallel none
