#!/bin/bash
# Builds RecordIt and its tests and runs them under Xvfb against two screencast server stand-ins:
# the one the host names point at (127.0.0.1) and one at 127.0.0.2 that offers a newer version and
# has no frame socket. Needs root (port 80, /etc/hosts). Tests marked process=own run alone;
# arguments, if any, are handed to the xunit console runner instead (e.g. -method NAME).
set -e
cd "$(dirname "$0")/.."
dotnet build tests/RecordIt.Tests.csproj -v q -nologo
grep -q "screencasts.example" /etc/hosts || echo "127.0.0.1 screencasts.example crashreports.example" >> /etc/hosts

runner=$(find "${NUGET_PACKAGES:-$HOME/.nuget/packages}" -path '*xunit.runner.console/2.9.3/tools/net48/xunit.console.exe' | head -1)
export RECORDIT_TEST_WORK=$(mktemp -d)
mkdir -p "$RECORDIT_TEST_WORK/home"
export HOME="$RECORDIT_TEST_WORK/home" MONO_IOMAP=all DISPLAY=:97

Xvfb :97 -screen 0 1280x800x24 >/dev/null 2>&1 & xvfb=$!
python3 stubs/server.py --bind 127.0.0.1 --data "$RECORDIT_TEST_WORK/server" > "$RECORDIT_TEST_WORK/server.log" 2>&1 & one=$!
python3 stubs/server.py --bind 127.0.0.2 --version 9.0.0.0 --no-frame-socket --data "$RECORDIT_TEST_WORK/server2" > "$RECORDIT_TEST_WORK/server2.log" 2>&1 & two=$!
trap 'kill $xvfb $one $two' EXIT
sleep 2

tests=tests/bin/Debug/net48/RecordIt.Tests.exe
run() {
  mono "$runner" "$tests" -noshadow -parallel none "$@" | tee "$RECORDIT_TEST_WORK/log"
  # A test run that ends the process early prints no summary: that is a failure too.
  grep -q "Failed: 0" "$RECORDIT_TEST_WORK/log"
}
if [ $# -gt 0 ]; then run "$@"; exit; fi
run -notrait process=own
run -method RecordIt.Tests.StartTests.StartShowsTheTrayMenuReportsACrashAndQuits
run -method RecordIt.Tests.RequestTests.ARequestHandedToTheRunningInstanceIsValidatedThere
