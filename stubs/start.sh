#!/usr/bin/env bash
# Starts AAMon with its stand-ins: builds when needed, starts ApiStub (the game API and QR image
# service), gives Mono's registry the current user's Run key, starts Xvfb with a window manager
# (openbox) and a system tray (trayer) when no DISPLAY is set, runs the program with mono and
# stops the rest when it ends.
set -e
root=$(cd "$(dirname "$0")/.." && pwd)
app=$root/src/AAMon/bin/Debug/net48
stub=$root/stubs/bin/Debug/net48
if [ ! -f "$app/AAMon.exe" ] || [ ! -f "$stub/ApiStub.exe" ]; then
  dotnet build "$root/AAMon.slnx"
fi

pids=()
trap 'kill "${pids[@]}" 2>/dev/null || true' EXIT

mono "$stub/ApiStub.exe" "$root/stubs/characters.txt" &
pids+=($!)

mkdir -p "$HOME/.mono/registry/CurrentUser/software/microsoft/windows/currentversion/run"

if [ -z "$DISPLAY" ]; then
  export DISPLAY=:99
  Xvfb "$DISPLAY" -screen 0 1024x768x24 &
  pids+=($!)
  sleep 1
  openbox &
  pids+=($!)
  trayer --edge top --align right --widthtype request --height 24 &
  pids+=($!)
fi

sleep 1
cd "$app"
mono AAMon.exe
