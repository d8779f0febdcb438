#!/usr/bin/env bash
# Installs the Debian packages that the build, the tests and the program need, when missing.
set -eu
sudo=""; [ "$(id -u)" = 0 ] || sudo=sudo
missing=()
for pkg in mono-complete xvfb tesseract-ocr xdg-utils locales; do
  dpkg -s "$pkg" >/dev/null 2>&1 || missing+=("$pkg")
done
if [ ${#missing[@]} -gt 0 ]; then
  $sudo apt-get update -qq
  DEBIAN_FRONTEND=noninteractive $sudo apt-get install -y -qq "${missing[@]}" >/dev/null
fi
# The program runs in the zh-CN locale (prices in yuan), which must exist for Mono to read UTF-8.
if ! locale -a 2>/dev/null | grep -qi '^zh_CN\.utf-\?8$'; then
  $sudo sed -i 's/^# *zh_CN.UTF-8 UTF-8/zh_CN.UTF-8 UTF-8/' /etc/locale.gen
  $sudo locale-gen >/dev/null
fi
