#!/usr/bin/env bash
# Builds everything and runs the tests under Mono, in Xvfb when there is no display. The tests get
# a fresh user data folder with a copy of User/.
set -e
cd "$(dirname "$0")"
dotnet build tests/garveRix.Tests/garveRix.Tests.csproj
export XDG_CONFIG_HOME="$(mktemp -d)" MONO_IOMAP=all
mkdir -p "$XDG_CONFIG_HOME/Melvebex" && cp -r User "$XDG_CONFIG_HOME/Melvebex/"
if [ -z "$DISPLAY" ]; then
  Xvfb :97 -screen 0 1920x1080x24 >/dev/null 2>&1 & xvfb=$!
  trap 'kill $xvfb' EXIT
  export DISPLAY=:97
  sleep 1
fi
packages="$(dotnet nuget locals global-packages -l | sed 's/^global-packages: //')"
set +e
mono "$packages/xunit.runner.console/2.9.3/tools/net48/xunit.console.exe" tests/garveRix.Tests/bin/Debug/net48/garveRix.Tests.dll -parallel none | tee "$XDG_CONFIG_HOME/out.txt"
status=${PIPESTATUS[0]}
grep -o 'Total: [0-9]*, Errors: [0-9]*, Failed: [0-9]*' "$XDG_CONFIG_HOME/out.txt" | tail -1 | awk -F'[:,] *' '{print $2-$6 " passed, " $6 " failed"}'
exit $status
