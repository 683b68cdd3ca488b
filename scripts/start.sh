#!/usr/bin/env bash
# Starts one program under mono: scripts/start.sh VKeyboard | NKeyboard | KioskApi
source "$(dirname "$0")/env.sh"
cd "$ROOT"
[ -f "bin/$1.exe" ] || dotnet build Kiosk.slnx -v q -nologo
if [ "$1" = KioskApi ]; then source scripts/db.sh; fi
cd bin
exec mono "$1.exe"
