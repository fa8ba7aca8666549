#!/usr/bin/env bash
# Installs what is missing, builds ALVILIO, its stand-ins and tests, and runs the tests under Xvfb
# (extra arguments go to the xunit runner, e.g. -class ALVILIO.Tests.StartTests).
set -eu
cd "$(dirname "$0")"
bash ./install.sh
export FONTCONFIG_FILE="$PWD/fonts.conf"
dotnet build tests/ALVILIO.Tests/ALVILIO.Tests.csproj -c Release -nologo -v quiet
runner=$(ls ~/.nuget/packages/xunit.runner.console/2.9.3/tools/net48/xunit.console.exe)
set +e
home=$(mktemp -d)
out="$home.out"
HOME="$home" xvfb-run -a -s "-screen 0 1280x1024x24" mono "$runner" tests/ALVILIO.Tests/bin/Release/net48/ALVILIO.Tests.dll -noshadow -noappdomain -parallel none "$@" | tee "$out"
status=${PIPESTATUS[0]}
rm -rf "$home"
set -e
summary=$(grep -Eo 'Total: [0-9]+, Errors: [0-9]+, Failed: [0-9]+, Skipped: [0-9]+' "$out" | tail -1)
if [ -n "$summary" ]; then
  read -r total errs failed skipped <<<"$(echo "$summary" | grep -Eo '[0-9]+' | tr '\n' ' ')"
  echo "$((total - failed - skipped)) passed, $((failed + errs)) failed, $skipped skipped"
fi
rm -f "$out"
exit "$status"
