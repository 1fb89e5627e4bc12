#!/bin/bash
# Builds the suite and runs every test project under Mono (the README's test command).
# Prints one line "N passed, N failed" and exits non-zero on any build error or failed test.
set -u
cd "$(dirname "$0")/.."
ROOT=$PWD
# The whole run under one X server (xvfb-run -a), for the tests that open windows.
if [ -z "${RUN_ALL_UNDER_X:-}" ]; then
  RUN_ALL_UNDER_X=1 exec xvfb-run -a -s "-screen 0 1024x768x24" bash "$ROOT/tests/run-all.sh" "$@"
fi
if [ -f stubs/native/build.sh ]; then bash stubs/native/build.sh || exit 1; fi
dotnet build Suite.sln -nologo -v q -clp:ErrorsOnly > /tmp/suite-build.log 2>&1 || { cat /tmp/suite-build.log; exit 1; }
# The device's folders: \FlashDisk and \windows (whose programs are on the device's search path).
ln -sfn "$ROOT/out/FlashDisk" /FlashDisk
ln -sfn "$ROOT/out/FlashDisk" /flashdisk
ln -sfn "$ROOT/out/windows" /windows
# The device starts with no memory device (USB storage, \USB HD..4) plugged in; tests that need one make it.
rm -rf "/USB HD" "/USB HD2" "/USB HD3" "/USB HD4"
export MONO_IOMAP=all PATH="/windows:$PATH"
# Mono 6.8's hybrid suspend can abort a P/Invoke that passes a large struct by value (011's scale
# queue RequestInfo) when a GC comes: "Cannot transition thread ... from STATE_BLOCKING with STATE_POLL".
export MONO_THREADS_SUSPEND=preemptive
# Mono's X input-method code is not safe on two UI threads (022's wait overlay runs on its own): no input method.
export MONO_WINFORMS_XIM_STYLE=disabled
# Mono's serial code sets modem lines that the pseudo-terminals of stubs/serial lack (see ports.sh).
bash stubs/serial/ports.sh config out/serial && export MONO_CONFIG="$ROOT/out/serial/mono.config"
# No sound card here: ALSA's default device is a null one, so Mono's message-box sounds find a device.
export ALSA_CONFIG_PATH="$ROOT/stubs/sound/alsa-null.conf"
RUNNER=$(ls ~/.nuget/packages/xunit.runner.console/2.9.3/tools/net48/xunit.console.exe)
passed=0; failed=0
for dll in out/tests/*/*.Tests.dll; do
  log=$(mktemp)
  X=()
  for try in 1 2; do
    (cd "$(dirname "$dll")" && timeout 900 "${X[@]}" mono "$RUNNER" "$(basename "$dll")" -nologo -noshadow) > "$log" 2>&1
    rc=$?
    pkill -i -f 'nativeframework.Framework.exe|ManagedFramework.exe' 2>/dev/null   # what a failed test left running
    grep -qE "Total: [0-9]+, Errors: 0, Failed: 0" "$log" && break
    # Mono died (a native fault under Xvfb), hung, or a test failed (once the X server refused a
    # connection): the project runs once more, on an X server of its own, and what fails again counts.
    [ $try = 1 ] && { cat "$log"; echo "no clean result from $dll (exit $rc), running it again"; }
    X=(xvfb-run -a -s "-screen 0 1024x768x24")
  done
  cat "$log"
  line=$(grep -E "Total: [0-9]+" "$log" | tail -1)
  if [ -z "$line" ]; then echo "no result from $dll (exit $rc)"; failed=$((failed+1)); rm -f "$log"; continue; fi
  t=$(echo "$line" | sed -E 's/.*Total: ([0-9]+).*/\1/'); e=$(echo "$line" | sed -E 's/.*Errors: ([0-9]+).*/\1/')
  f=$(echo "$line" | sed -E 's/.*Failed: ([0-9]+).*/\1/'); s=$(echo "$line" | sed -E 's/.*Skipped: ([0-9]+).*/\1/')
  passed=$((passed + t - f - s)); failed=$((failed + f + e))
  rm -f "$log"
done
echo "$passed passed, $failed failed"
[ "$failed" -eq 0 ]
