# Sourced by test.sh and start.sh: starts the kiosk API stand-in (bin/KioskApi.exe) on
# 127.0.0.1:5080 when nothing answers there yet.
if ! curl -s -o /dev/null http://127.0.0.1:5080/api/gettest; then
  (cd "$ROOT/bin" && nohup mono KioskApi.exe >/tmp/kioskapi.log 2>&1 &)
  for i in $(seq 1 20); do curl -s -o /dev/null http://127.0.0.1:5080/api/gettest && break; sleep 0.5; done
fi
