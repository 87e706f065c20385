#!/bin/bash
# Builds the program and its tests, then runs every test under Mono (in Xvfb).
set -e
cd "$(dirname "$0")"
dotnet build tests/PelraVex.Tests -c Release -nologo -v q
runner=~/.nuget/packages/xunit.runner.console/2.9.3/tools/net472
export MONO_BROWSER_ENGINE=webkit MONO_IOMAP=all
# The tests write settings and recent files: keep them out of the user's own folders.
export HOME=$(mktemp -d) XDG_CONFIG_HOME=
out=$(mktemp)
set +e
# Under Mono, Application.ExecutablePath is the runner's path: the runner runs from the test folder, so that the
# program finds beside it what the build puts beside PelraVex.dll (Styles, mono-webkit.dll, wkhtmltopdf.exe).
bin=tests/PelraVex.Tests/bin/Release/net48
cp "$runner"/* "$bin/"
xvfb-run -a mono "$bin/xunit.console.exe" "$bin/PelraVex.Tests.dll" -parallel none "$@" 2>&1 | tee "$out"
rc=${PIPESTATUS[0]}
set -e
# Plain closing line from the runner's summary: "N passed, N failed"
sed -nE 's/.*Total: ([0-9]+), Errors: ([0-9]+), Failed: ([0-9]+), Skipped: ([0-9]+).*/\1 \2 \3 \4/p' "$out" | tail -1 |
  while read t e f s; do echo "$((t - f - s)) passed, $((f + e)) failed, $s skipped"; done
rm -f "$out"
exit $rc
