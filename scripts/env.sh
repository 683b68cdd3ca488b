# Sourced by test.sh and start.sh: installs what is missing and starts a display.
set -e
ROOT=$(cd "$(dirname "${BASH_SOURCE[0]}")/.." && pwd)
need=""
command -v mono >/dev/null || need="$need mono-devel"
command -v Xvfb >/dev/null || need="$need xvfb"
command -v openbox >/dev/null || need="$need openbox"
command -v curl >/dev/null || need="$need curl"
if [ -n "$need" ]; then
  apt-get update -qq && DEBIAN_FRONTEND=noninteractive apt-get install -y -qq $need >/dev/null
fi
export MONO_IOMAP=all
# The kiosk's date text assumes the Indian culture (dd-MM-yyyy, "-" as date separator).
export LANG=en_IN.UTF-8
d=${DISPLAY#*:}
if [ -z "$DISPLAY" ] || ! [ -e "/tmp/.X11-unix/X${d%%.*}" ]; then
  export DISPLAY=:99
  if ! [ -e /tmp/.X11-unix/X99 ]; then
    rm -f /tmp/.X99-lock
    (Xvfb :99 -screen 0 1920x1080x24 -nolisten tcp >/dev/null 2>&1 &)
  fi
  for i in $(seq 30); do [ -e /tmp/.X11-unix/X99 ] && break; sleep 0.5; done
fi
# SendKeys reaches the focused text box only while a window manager runs.
pgrep -x openbox >/dev/null || (openbox >/dev/null 2>&1 &)
