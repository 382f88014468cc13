#!/usr/bin/env bash
# Starts PrireVan under Mono: builds it when needed, starts the version site stand-in
# (stubs/VersionSite) beside it, and runs the program on the display, or on Xvfb where there is none.
# Usage: ./start.sh [profile.xml]
set -euo pipefail
args=()
[ $# -ge 1 ] && args=("$(realpath "$1")")
cd "$(dirname "$0")"
dotnet build src/PrireVan.csproj --nologo -v q
[ -f stubs/VersionSite/VersionSite.exe ] || mcs -out:stubs/VersionSite/VersionSite.exe stubs/VersionSite/VersionSite.cs
mono stubs/VersionSite/VersionSite.exe >/dev/null 2>&1 &
site=$!
trap 'kill $site 2>/dev/null || true' EXIT
export MONO_IOMAP=all SystemRoot="$PWD/stubs/Windows" FONTCONFIG_FILE="$PWD/fonts.conf"
if [ -n "${DISPLAY:-}" ]; then
  mono src/bin/Debug/net48/PrireVan.exe "${args[@]}"
else
  xvfb-run -a -s "-screen 0 1280x1024x24" mono src/bin/Debug/net48/PrireVan.exe "${args[@]}"
fi
