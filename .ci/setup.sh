# Sourced by start.sh and .ci/run: installs what a fresh machine lacks, starts Xvfb where no display
# answers and CUPS with the cups-pdf printer (PDF files under $HOME/PDF), sets MONO_IOMAP.
if ! command -v mono >/dev/null || ! command -v Xvfb >/dev/null || ! command -v xdpyinfo >/dev/null || ! command -v cupsd >/dev/null || [ ! -f /usr/share/ppd/cups-pdf/CUPS-PDF_opt.ppd ]; then
  apt-get update -q
  DEBIAN_FRONTEND=noninteractive apt-get install -y -q mono-complete xvfb x11-utils fonts-dejavu-core cups printer-driver-cups-pdf
fi
# A display is used only once it answers (a socket may be left from an Xvfb that has ended).
[ -n "$DISPLAY" ] && for i in $(seq 10); do xdpyinfo >/dev/null 2>&1 && break; sleep 0.5; done
if ! xdpyinfo >/dev/null 2>&1; then
  export DISPLAY=:$(cat /tmp/.xvfb-display 2>/dev/null)
  if ! xdpyinfo >/dev/null 2>&1; then
    rm -f /tmp/.xvfb-display
    (setsid Xvfb -displayfd 3 -screen 0 1280x1024x24 3>/tmp/.xvfb-display >/dev/null 2>&1 &)
    for i in $(seq 40); do [ -s /tmp/.xvfb-display ] && break; sleep 0.5; done
    export DISPLAY=:$(cat /tmp/.xvfb-display)
  fi
fi
pgrep -x cupsd >/dev/null || cupsd
for i in $(seq 20); do lpstat -r >/dev/null 2>&1 && break; sleep 0.5; done
lpstat -p PDF >/dev/null 2>&1 || lpadmin -p PDF -v cups-pdf:/ -E -P /usr/share/ppd/cups-pdf/CUPS-PDF_opt.ppd
lpadmin -d PDF
export MONO_IOMAP=all
