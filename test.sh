#!/usr/bin/env bash
# Builds the whole solution and runs the tests under Mono (a virtual display for the forms).
set -euo pipefail
cd "$(dirname "$0")"
dotnet build ZenreTix.sln
export AWS_EC2_METADATA_DISABLED=true MONO_IOMAP=all
# One test class at a time: Mono can crash when several threads serialize XML at once.
xvfb-run -a mono "${NUGET_PACKAGES:-$HOME/.nuget/packages}/xunit.runner.console/2.9.3/tools/net48/xunit.console.exe" \
    tests/ZenreTix.Tests/bin/Debug/net48/ZenreTix.Tests.dll -parallel none "$@"
