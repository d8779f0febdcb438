#!/usr/bin/env bash
# Starts the shop stand-in on the test pages and the program pointed at it, and stops the stand-in when the program
# ends; arguments go to the program.
set -eu
cd "$(dirname "$0")/.."
bash scripts/install.sh
dotnet build PriceWatch.slnx -nologo -v q
# The program shows its prices in yuan, as on a Chinese system (install.sh makes the locale).
export LANG=zh_CN.UTF-8
bin=001_PriceWatch/src/PriceWatch/bin/Debug/net48
pages="${SHOP_PAGES:-$PWD/001_PriceWatch/tests/PriceWatch.Tests/shops}"
exec 3< <(mono stubs/shops/bin/Debug/net48/ShopServer.exe "$pages" 0)
shop=$!
trap 'kill "$shop"' EXIT
read -r line <&3
port="${line##*:}"
export http_proxy="http://127.0.0.1:$port"
echo "shop stand-in at $http_proxy"
cd "$bin"
if [ -n "${DISPLAY:-}" ]; then mono PriceWatch.exe "$@"; else xvfb-run -a mono PriceWatch.exe "$@"; fi
