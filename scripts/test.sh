#!/usr/bin/env bash
# Builds every part and runs the tests; ends with the line "N passed, N failed".
source "$(dirname "$0")/env.sh"
source "$ROOT/scripts/db.sh"
cd "$ROOT"
dotnet build Kiosk.slnx -v q -nologo
source "$ROOT/scripts/api.sh"
for db in kiosk KioskDB; do mariadb -u root "$db" < db/try.sql; done
# The runner sits beside the programs and runs the tests in its own AppDomain with the kiosk's
# settings, so StartupPath, the entry assembly and App.config are as when the kiosk runs.
cp ~/.nuget/packages/xunit.runner.console/2.9.3/tools/net472/xunit* bin/
cp bin/Kiosk.Tests.dll.config bin/xunit.console.exe.config
runner=xunit.console.exe
cd bin
set +e
# Into a file, not a pipe: the programs the kiosk starts (keyboards, KioskSync) outlive the run.
mono --debug "$runner" Kiosk.Tests.dll -noshadow -noappdomain -parallel none > /tmp/kiosk-tests.log 2>&1 < /dev/null
rc=$?
pkill -f "KioskSync.exe|Keyboard.exe"
grep -v "Gtk-WARNING\|fallback 'C' locale\|X locale modifiers" /tmp/kiosk-tests.log
summary=$(grep -E "Total: [0-9]+" /tmp/kiosk-tests.log | tail -1)
total=$(sed -E 's/.*Total: ([0-9]+).*/\1/' <<<"$summary")
failed=$(sed -E 's/.*Failed: ([0-9]+).*/\1/' <<<"$summary")
errors=$(sed -E 's/.*Errors: ([0-9]+).*/\1/' <<<"$summary")
skipped=$(sed -E 's/.*Skipped: ([0-9]+).*/\1/' <<<"$summary")
echo "$((total - failed - skipped)) passed, $((failed + errors)) failed"
exit $rc
