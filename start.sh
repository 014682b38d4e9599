#!/bin/bash
# Starts RecordIt here as a user would: builds it, points the server names at this machine, starts
# the screencast server stand-in and, when there is no display, an X session for the tray program
# (Xvfb, the fvwm window manager, the picom compositor and the trayer system tray). Arguments go
# to the program (e.g. a recordit: link); SERVER_VERSION is the newest version the server offers.
# Needs root: port 80 and /etc/hosts.
set -e
cd "$(dirname "$0")"
dotnet build src/RecordIt.csproj -v q -nologo
grep -q "screencasts.example" /etc/hosts || echo "127.0.0.1 screencasts.example crashreports.example" >> /etc/hosts
if [ -z "$DISPLAY" ]; then
  export DISPLAY=:99
  Xvfb :99 -screen 0 1280x800x24 >/dev/null 2>&1 &
  sleep 1
  fvwm -f "$PWD/stubs/fvwm-config" >/dev/null 2>&1 &
  picom --backend xrender --detect-client-opacity >/dev/null 2>&1 &
  sleep 1
  trayer --edge bottom --align right --widthtype pixel --width 120 --height 24 >/dev/null 2>&1 &
  sleep 1
  echo "X display $DISPLAY (Xvfb); a screenshot (ImageMagick): import -display $DISPLAY -window root shot.png"
fi
pgrep -f "stubs/server.py" >/dev/null || python3 stubs/server.py --version "${SERVER_VERSION:-1.0.0.0}" > /tmp/recordit-server.log 2>&1 &
sleep 1
MONO_IOMAP=all exec mono src/bin/Debug/net48/RecordIt.exe "$@"
