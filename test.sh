#!/usr/bin/env bash
# Builds the program, the stand-ins and the tests, and runs the tests under Mono in a virtual X
# display with a window manager (minimizing to the tray needs one).
set -e
top=$(cd "$(dirname "$0")" && pwd)
dotnet build "$top/tests/Webradio2.Tests" -v q -nologo
cd "$top/tests/Webradio2.Tests/bin/Debug/net48"
export MONO_IOMAP=all FONTCONFIG_FILE="$top/stubs/fonts.conf"
set +e
xvfb-run -a -s "-screen 0 1024x768x24" sh -c 'openbox >/dev/null 2>&1 & sleep 1; mono xunit.console.exe Webradio2.Tests.dll -noappdomain' | tee /tmp/webradio2-tests.log
status=${PIPESTATUS[0]}
set -e
summary=$(grep -o 'Total: [0-9]*, Errors: [0-9]*, Failed: [0-9]*, Skipped: [0-9]*' /tmp/webradio2-tests.log | tail -1)
read -r total errors failed skipped <<< "$(echo "$summary" | tr -cd '0-9 ' | tr -s ' ')"
echo "tests: $((total - errors - failed - skipped)) passed, $((failed + errors)) failed, $skipped skipped"
[ -n "$summary" ] && exit "$status" || exit 1
