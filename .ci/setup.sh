# Sourced by start.sh and .ci/run: installs what a fresh machine lacks, starts Xvfb where there is
# no display and CUPS with the cups-pdf printer (PDF files under $HOME/PDF), sets MONO_IOMAP.
if ! command -v mono >/dev/null || ! command -v Xvfb >/dev/null || ! command -v cupsd >/dev/null || [ ! -f /usr/share/ppd/cups-pdf/CUPS-PDF_opt.ppd ]; then
  apt-get update -q
  DEBIAN_FRONTEND=noninteractive apt-get install -y -q mono-complete xvfb fonts-dejavu-core cups printer-driver-cups-pdf
fi
if [ -z "$DISPLAY" ]; then
  [ -e /tmp/.X11-unix/X99 ] || (setsid Xvfb :99 -screen 0 1280x1024x24 >/dev/null 2>&1 &)
  for i in $(seq 20); do [ -e /tmp/.X11-unix/X99 ] && break; sleep 0.5; done
  export DISPLAY=:99
fi
pgrep -x cupsd >/dev/null || cupsd
for i in $(seq 20); do lpstat -r >/dev/null 2>&1 && break; sleep 0.5; done
lpstat -p PDF >/dev/null 2>&1 || lpadmin -p PDF -v cups-pdf:/ -E -P /usr/share/ppd/cups-pdf/CUPS-PDF_opt.ppd
lpadmin -d PDF
export MONO_IOMAP=all
