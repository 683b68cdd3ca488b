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
if [ -z "$DISPLAY" ]; then
  export DISPLAY=:99
  if ! [ -e /tmp/.X11-unix/X99 ]; then
    (Xvfb :99 -screen 0 1920x1080x24 >/dev/null 2>&1 &)
    sleep 1
  fi
fi
# SendKeys reaches the focused text box only while a window manager runs.
pgrep -x openbox >/dev/null || (openbox >/dev/null 2>&1 &)
