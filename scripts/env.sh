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
# A display: the one $DISPLAY names when a server answers on its socket, else Xvfb on :99.
up() { python3 -c "import socket,sys; socket.socket(socket.AF_UNIX).connect('/tmp/.X11-unix/X'+sys.argv[1])" "$1" 2>/dev/null; }
d=${DISPLAY#*:}; d=${d%%.*}; wm=
if [ -z "$DISPLAY" ] || ! up "$d"; then
  d=99
  if ! up 99; then
    rm -f /tmp/.X99-lock /tmp/.X11-unix/X99
    (Xvfb :99 -screen 0 1920x1080x24 -nolisten tcp >/tmp/xvfb.log 2>&1 &)
    for i in $(seq 60); do up 99 && break; sleep 0.5; done
    up 99 || { cat /tmp/xvfb.log; exit 1; }
    wm=new
  fi
fi
export DISPLAY=:$d
# SendKeys reaches the focused text box only while a window manager runs.
[ -z "$wm" ] && pgrep -x openbox >/dev/null || (openbox >/dev/null 2>&1 &)
