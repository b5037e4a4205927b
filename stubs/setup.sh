#!/bin/bash
# Installs what the build, the tests and the example need on Debian; run as root. Idempotent.
set -e
cd "$(dirname "$0")"
apt-get update
DEBIAN_FRONTEND=noninteractive apt-get install -y mono-devel libmono-system-windows-forms4.0-cil \
    libgdiplus xvfb xauth fonts-ipafont-gothic gcc
# user32.dll stand-in, under both names that the code imports.
gcc -shared -fPIC -o /usr/lib/libuser32.dll.so user32.c
ln -sf libuser32.dll.so /usr/lib/libUser32.dll.so
# Touch keyboard stand-in, where Mono looks for C:\Program Files\...\TabTip.exe.
install -D -m 755 TabTip.exe "/Program Files/Common Files/microsoft shared/ink/TabTip.exe"
