#!/usr/bin/env bash
# Installs the Debian packages ALVILIO needs to build and run (Mono, WinForms, libgdiplus, Xvfb, the Liberation fonts) when missing.
set -eu
need=""
for p in mono-devel libmono-system-windows-forms4.0-cil libgdiplus xvfb xauth fonts-liberation; do
  dpkg -s "$p" >/dev/null 2>&1 || need="$need $p"
done
if [ -n "$need" ]; then
  apt-get update -qq
  DEBIAN_FRONTEND=noninteractive apt-get install -y -qq $need >/dev/null
fi
