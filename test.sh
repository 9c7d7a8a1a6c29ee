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
trap 'rm -rf "$HOME"' EXIT
cd "$here/tests/bin/Debug"
log="$HOME/tests.log"
run() {
    Xvfb "$DISPLAY" -screen 0 1280x1024x24 >/dev/null 2>&1 &
    xvfb=$!
    # Xvfb may take more than a second to open the display: the tests start when its socket is there.
    for _ in $(seq 50); do [ -S "/tmp/.X11-unix/X${DISPLAY#:}" ] && break; sleep 0.2; done
    # Mono's crash reporter may hang after a native crash: a run that lasts too long is ended.
    # timeout leads a process group: what the tests started and left when Mono ended early (the
    # stand-in site, a started exe) is ended with it, and holds no pipe of this script open.
    timeout -k 10 300 setarch "$(uname -m)" --uname-2.6 mono xunit.console.exe Tests.dll -parallel none -noappdomain "$@" >"$log" 2>&1 &
    tests=$!
    wait $tests || true
    kill -- -$tests 2>/dev/null || true
    cat "$log"
    kill $xvfb 2>/dev/null || true
    wait $xvfb 2>/dev/null || true
    # Mono may crash after the summary while it ends the tests' UI threads: the summary decides.
    summary=$(grep -E "Total: [0-9]+, Errors: [0-9]+, Failed: [0-9]+, Skipped: [0-9]+" "$log" | tail -n 1)
    echo "$summary" | grep -qE "Errors: 0, Failed: 0,"
}
if [ $# -gt 0 ]; then
    run "$@"
    exit
fi
# A process of its own for each class of tests. Mono's X11 and drawing code sometimes fails when
# several threads use the window system at once (a "Fatal IO error" or a crash in libgdiplus): a
# class that does not pass runs once more, and its second run counts.
total=0 errors=0 failed=0 skipped=0
for class in $(grep -ho "public class [A-Za-z]*Tests" "$here"/tests/*.cs | cut -d" " -f3); do
    run -class "Client.Tests.$class" || { echo "$class: once more"; run -class "Client.Tests.$class" || true; }
    set -- $(echo "$summary" | sed -E 's/.*Total: ([0-9]+), Errors: ([0-9]+), Failed: ([0-9]+), Skipped: ([0-9]+).*/\1 \2 \3 \4/')
    [ $# -eq 4 ] || set -- 1 1 0 0
    total=$((total + $1)) errors=$((errors + $2)) failed=$((failed + $3)) skipped=$((skipped + $4))
done
echo "All tests  Total: $total, Errors: $errors, Failed: $failed, Skipped: $skipped"
[ $((errors + failed)) -eq 0 ]
