#!/usr/bin/env bash
# Installs what is missing (Mono, Xvfb), builds the program and its tests, and runs the tests under
# Mono as the README's start does: a Windows-like version, Windows-style paths, en-US dates, a test
# HOME holding the registry keys every Windows has, and a display of their own.
set -eu
here=$(cd "$(dirname "$0")" && pwd)
if ! command -v mono >/dev/null || ! command -v Xvfb >/dev/null || ! command -v python3 >/dev/null; then
    apt-get update -qq
    DEBIAN_FRONTEND=noninteractive apt-get install -y -qq mono-devel libmono-system-windows-forms4.0-cil xvfb xauth python3 >/dev/null
fi
dotnet build "$here/tests/Tests.csproj" -nologo -v q
export HOME
HOME=$(mktemp -d)
keys="$HOME/.mono/registry/CurrentUser/software/microsoft/windows/currentversion"
mkdir -p "$keys/run" "$keys/policies/explorer"
export MONO_IOMAP=all LANG=en_US.UTF-8 DISPLAY=:79
Xvfb "$DISPLAY" -screen 0 1280x1024x24 >/dev/null 2>&1 &
xvfb=$!
trap 'kill $xvfb 2>/dev/null || true; rm -rf "$HOME"' EXIT
sleep 1
cd "$here/tests/bin/Debug"
log="$HOME/tests.log"
setarch "$(uname -m)" --uname-2.6 mono xunit.console.exe Tests.dll -parallel none -noappdomain "$@" 2>&1 | tee "$log" || true
# Mono may crash after the summary while it ends the tests' UI threads: the summary decides.
grep -qE "Total: [0-9]+, Errors: 0, Failed: 0," "$log"
