#!/usr/bin/env bash
# Installs what a fresh Debian machine lacks (Mono, Xvfb, xdotool, xdg-utils, gcc and make) and
# builds the device stand-in (stubs/ecusim-device) with its shim.
set -e
cd "$(dirname "$0")"
missing=""
for need in mono:mono-complete Xvfb:xvfb xdotool:xdotool xdg-open:xdg-utils gcc:gcc make:make; do
    command -v "${need%%:*}" >/dev/null || missing="$missing ${need#*:}"
done
if [ -n "$missing" ]; then
    apt-get update -qq && DEBIAN_FRONTEND=noninteractive apt-get install -y -qq $missing >/dev/null
fi
make -s -C stubs/ecusim-device
