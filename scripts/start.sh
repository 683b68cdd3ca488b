#!/usr/bin/env bash
# Starts one program under mono: scripts/start.sh Kiosk_Win_NEW | KioskSync | VKeyboard | NKeyboard | KioskApi
# The kiosk and KioskSync get MariaDB, the try rows of db/try.sql (both stores) and the API stand-in.
source "$(dirname "$0")/env.sh"
cd "$ROOT"
[ -f "bin/$1.exe" ] || dotnet build Kiosk.slnx -v q -nologo
if [ "$1" = KioskApi ]; then source scripts/db.sh; fi
if [ "$1" = Kiosk_Win_NEW ] || [ "$1" = KioskSync ]; then
  source scripts/db.sh
  for db in kiosk KioskDB; do mariadb -u root "$db" < db/try.sql; done
  source scripts/api.sh
fi
cd bin
exec mono "$1.exe"
