#!/usr/bin/env bash
# Builds the program and its tests, then runs every test under Xvfb, as root (the scale stand-in
# links its port in /dev), with the pty's modem lines preloaded and a settings folder of its own.
set -euo pipefail
cd "$(dirname "$0")/.."
gcc -shared -fPIC -o stubs/ptyioctl.so stubs/ptyioctl.c -ldl
dotnet build tests/Tests.csproj -c Release -v q -nologo
XDG_DATA_HOME=$(mktemp -d) xvfb-run -a env LD_PRELOAD="$PWD/stubs/ptyioctl.so" \
  mono tests/bin/Release/net48/Tests.exe -noColor
