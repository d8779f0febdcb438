#!/usr/bin/env bash
# Installs the Debian packages that the build, the tests and the program need, when missing.
set -eu
missing=()
for pkg in mono-complete xvfb tesseract-ocr xdg-utils xdotool imagemagick; do
  dpkg -s "$pkg" >/dev/null 2>&1 || missing+=("$pkg")
done
if [ ${#missing[@]} -gt 0 ]; then
  sudo=""; [ "$(id -u)" = 0 ] || sudo=sudo
  $sudo apt-get update -qq
  DEBIAN_FRONTEND=noninteractive $sudo apt-get install -y -qq "${missing[@]}" >/dev/null
fi
