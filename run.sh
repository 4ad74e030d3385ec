#!/bin/sh
# Starts the stand-in HOPE server (stubs/HOPEServer) on 127.0.0.1:8731, then DigiROP win.
# Without a display (no DISPLAY set) the program runs under Xvfb.
# Needs the .NET SDK and Mono: apt-get install -y mono-complete xvfb fonts-liberation xdg-utils
cd "$(dirname "$0")"
[ -f DigiROP_win/bin/Debug/net48/DigiROP_win.exe ] && [ -f stubs/HOPEServer/bin/Debug/net48/HOPEServer.exe ] ||
  dotnet build DigiROP.sln || exit 1
mono stubs/HOPEServer/bin/Debug/net48/HOPEServer.exe &
server=$!
trap 'kill $server' EXIT
sleep 2
export FONTCONFIG_FILE="$PWD/DigiROP_win/fonts.conf"
if [ -n "$DISPLAY" ]; then
  mono DigiROP_win/bin/Debug/net48/DigiROP_win.exe
else
  xvfb-run -a -s "-screen 0 1920x1200x24" mono DigiROP_win/bin/Debug/net48/DigiROP_win.exe
fi
