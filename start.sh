#!/usr/bin/env bash
# Builds ALVILIO and starts it (under Xvfb when there is no display).
set -eu
cd "$(dirname "$0")"
bash ./install.sh
export FONTCONFIG_FILE="$PWD/fonts.conf"
dotnet build src/ALVILIO.csproj -c Release -nologo -v quiet
exe=src/bin/Release/net48/ALVILIO.exe
if [ -n "${DISPLAY:-}" ]; then
  exec mono "$exe"
else
  exec xvfb-run -a -s "-screen 0 1280x1024x24" mono "$exe"
fi
