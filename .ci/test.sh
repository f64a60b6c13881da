#!/usr/bin/env bash
# Builds the solution and runs every test under Mono and Xvfb; ends with "N passed, N failed".
set -uo pipefail
cd "$(dirname "$0")/.."
export MONO_IOMAP=all
# One run at a time on this machine: runs share the server stand-in's port.
exec 9>/tmp/alvilix-tests.lock
flock 9
dotnet build Alvilix.slnx -nologo -v q || exit 1
runner=$(ls ~/.nuget/packages/xunit.runner.console/2.9.3/tools/net472/xunit.console.exe)
# The MivaLia server stand-in on 127.0.0.1:8088 for the tests that talk to the server.
server_dir=$(mktemp -d)
export MIVALIA_SERVER_MAIL=/tmp/MivaLiaServer/mail
if ! (exec 3<>/dev/tcp/127.0.0.1/8088) 2>/dev/null; then
  mono bin/MivaLiaServer/MivaLiaServer.exe --port 8088 --data "$server_dir/data" --mail "$server_dir/mail" > "$server_dir/server.log" 2>&1 &
  server_pid=$!
  MIVALIA_SERVER_MAIL="$server_dir/mail"
  trap 'kill $server_pid 2>/dev/null' EXIT
  for _ in $(seq 1 60); do (exec 3<>/dev/tcp/127.0.0.1/8088) 2>/dev/null && break; sleep 0.5; done
fi
# The client tests (ClientFixture) read Alvilix.Tests.dll.config, so the runner gives the assembly its own
# app domain; their database lies next to the running exe, so a copy of the runner per run gives a fresh one.
# Extra arguments go to the runner (e.g. -class Alvilix.Tests.StartTests).
runner_dir=$(mktemp -d)
cp "$(dirname "$runner")"/xunit.* "$runner_dir"/
xvfb-run -a mono "$runner_dir/xunit.console.exe" bin/Alvilix.Tests/Alvilix.Tests.dll -noshadow -parallel none -xml bin/test-results.xml "$@"
status=$?
rm -rf "$runner_dir"
[ -f bin/test-results.xml ] || { echo "0 passed, 1 failed"; exit 1; }
python3 - <<'PY'
import xml.etree.ElementTree as ET
a = ET.parse("bin/test-results.xml").getroot().find("assembly")
print(f"{int(a.get('passed'))} passed, {int(a.get('failed')) + int(a.get('errors', 0))} failed, {a.get('skipped')} skipped")
PY
exit $status
