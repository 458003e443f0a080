#!/usr/bin/env bash
# Builds every part and the stand-ins, starts Xvfb, the SQL Server stand-in (a fresh database
# on a free port) and the Kerberos realm of the Windows login (stubs/Kerberos), runs each test
# assembly under tests/ with xunit's console runner under Mono, and prints "N passed, N failed".
# Exits non-zero on any failure. TEST_ARGS (e.g. "-class launder.Tests.X") is handed to the runner.
set -euo pipefail
root=$(cd "$(dirname "$0")/.." && pwd)
cd "$root"
run="$root/run/tests"; rm -rf "$run"; mkdir -p "$run"

dotnet build launder.slnx -nologo -v q -clp:ErrorsOnly
if [ -f stubs/native/build.sh ]; then bash stubs/native/build.sh "$root/stubs/native/lib"; fi
export LD_LIBRARY_PATH="$root/stubs/native/lib${LD_LIBRARY_PATH:+:$LD_LIBRARY_PATH}"
export MONO_IOMAP=all LAUNDER_SPOOL="$run/spool" LAUNDER_CARD="$run/card.bin"

free_port() { python3 -c 'import socket; s=socket.socket(); s.bind(("127.0.0.1",0)); print(s.getsockname()[1])'; }
pids=()
cleanup() { for p in "${pids[@]}"; do kill "$p" 2>/dev/null || true; done; }
trap cleanup EXIT

display=99; while [ -e "/tmp/.X11-unix/X$display" ] || [ -e "/tmp/.X$display-lock" ]; do display=$((display+1)); done
Xvfb ":$display" -screen 0 1280x1024x24 -nolisten tcp -noreset >"$run/xvfb.log" 2>&1 & pids+=($!)
export DISPLAY=":$display"
for _ in $(seq 1 100); do xdpyinfo >/dev/null 2>&1 && break; sleep 0.2; done

if [ -f stubs/SqlServer/SqlServer.csproj ]; then
  dotnet build stubs/SqlServer/SqlServer.csproj -nologo -v q -clp:ErrorsOnly
  port=$(free_port)
  dotnet stubs/SqlServer/bin/Debug/SqlServerStandIn.dll --port "$port" --also-port 1433 --data "$run/db" >"$run/sqlserver.log" 2>&1 & pids+=($!)
  for _ in $(seq 1 100); do (exec 3<>"/dev/tcp/127.0.0.1/$port") 2>/dev/null && break; sleep 0.2; done
  find tests -name '*.config' -path '*/bin/*' -exec sed -i "s/\(127\.0\.0\.1\|server=\.\),[0-9]*/\1,$port/g" {} +
fi
# The Windows login of the updater (server=.;Integrated Security=True) goes through Kerberos:
# a realm of this run's own, its KDC on a free port, the user logged in.
if [ -f stubs/Kerberos/kdc.sh ]; then
  krb=$(bash stubs/Kerberos/kdc.sh "$run/kerberos" "$(free_port)"); eval "$krb"; pids+=("$(cat "$run/kerberos/kdc.pid")")
fi
sleep 1

# The runner is copied beside the tests, so that the program's Application.StartupPath is the
# folder that holds its files (qingkong.sql, MiPrint\), as beside launder.exe.
runner=$(ls -d "${NUGET_PACKAGES:-$HOME/.nuget/packages}"/xunit.runner.console/2.9.3/tools/net48)
passed=0; failed=0; status=0
for dll in tests/*/bin/Debug/*.Tests.dll; do
  name=$(basename "$dll" .dll)
  cp "$runner"/xunit.console.exe* "$runner"/xunit.runner.*.dll "$(dirname "$dll")"/
  (cd "$(dirname "$dll")" && timeout 1500 mono xunit.console.exe "$name.dll" ${TEST_ARGS:-} -parallel none -noshadow -xml "$run/$name.xml") || status=1
  [ -f "$run/$name.xml" ] || { status=1; continue; }
  p=$(grep -o 'passed="[0-9]*"' "$run/$name.xml" | head -1 | tr -dc 0-9)
  f=$(grep -o 'failed="[0-9]*"' "$run/$name.xml" | head -1 | tr -dc 0-9)
  e=$(grep -o 'errors="[0-9]*"' "$run/$name.xml" | head -1 | tr -dc 0-9)
  passed=$((passed + ${p:-0})); failed=$((failed + ${f:-0} + ${e:-0}))
done
echo "$passed passed, $failed failed"
[ "$failed" -eq 0 ] && [ "$passed" -gt 0 ] && [ "$status" -eq 0 ]
