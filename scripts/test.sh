#!/usr/bin/env bash
# Installs what is missing, builds, starts MariaDB and the web stand-in, and runs the tests
# (each test starts the BattlEye and TeamSpeak stand-ins it needs). Last line: "N passed, N failed".
. "$(dirname "$0")/common.sh"
prepare
STARTED=""
trap 'kill $STARTED 2>/dev/null || true' EXIT
start_web
# The tests keep their own Settings.xml and local database.
export HOME="$RUN/test-home" XDG_CONFIG_HOME="$RUN/test-home/.config"
rm -rf "$HOME"
mkdir -p "$HOME"
set +e
on_desktop dotnet test "$ROOT/tests/GaldaNex.Tests" --no-build -nologo --blame-hang-timeout 3m 2>&1 | tee "$RUN/test.log"
status=${PIPESTATUS[0]}
summary=$(grep -E "(Passed|Failed)! +- " "$RUN/test.log" | tail -n 1)
passed=$(echo "$summary" | sed -n 's/.*Passed: *\([0-9]*\).*/\1/p')
failed=$(echo "$summary" | sed -n 's/.*Failed: *\([0-9]*\).*/\1/p')
echo "${passed:-0} passed, ${failed:-0} failed"
[ "$status" -eq 0 ] && [ -n "$summary" ]
