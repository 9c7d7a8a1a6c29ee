#!/usr/bin/env bash
# Starts the program under Mono as Windows would (README): the registry keys every Windows has,
# Windows-style paths, the en-US dates the code compares, a Windows-like version, the stand-in
# update site on this machine, and Xvfb when there is no display. Arguments go on to the program.
set -eu
here=$(cd "$(dirname "$0")" && pwd)
exe="$here/src/bin/Debug/Smart Autorun Cleaner.exe"
[ -f "$exe" ] || dotnet build "$here/src/Security.csproj" -v q -nologo >&2
keys="$HOME/.mono/registry/CurrentUser/software/microsoft/windows/currentversion"
mkdir -p "$keys/run" "$keys/policies/explorer"
export MONO_IOMAP=all LANG=en_US.UTF-8
port=${UPDATE_SITE_PORT:-8765}
python3 "$here/stubs/update-site/server.py" "$port" &
site=$!
export http_proxy="http://127.0.0.1:$port"
xvfb=""
if [ -z "${DISPLAY:-}" ]; then
    export DISPLAY=:77
    Xvfb "$DISPLAY" -screen 0 1280x1024x24 >/dev/null 2>&1 &
    xvfb=$!
    sleep 1
fi
status=0
setarch "$(uname -m)" --uname-2.6 mono "$exe" "$@" || status=$?
kill "$site" ${xvfb:+"$xvfb"} 2>/dev/null || true
exit $status
