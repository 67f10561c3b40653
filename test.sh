#!/bin/bash
# Builds every part into out/ and runs all the tests there (under Xvfb, with MONO_IOMAP=all).
# Each test class runs in its own Mono process, so that one window's crash or hang stays in its class.
# Extra arguments go to the runner instead (e.g. ./test.sh -class Tests.PhoneTests).
set -o pipefail
cd "$(dirname "$0")"
export MONO_IOMAP=all
dotnet build Phonemanager.slnx -nologo -v q -clp:ErrorsOnly || exit 1
run() { timeout -k 10 900 xvfb-run -a -s "-screen 0 1280x1024x24" mono out/xunit.console.exe out/Tests.dll -noshadow -parallel none "$@"; }
if [ $# -gt 0 ]; then run "$@"; exit; fi
total=0; errors=0; failed=0; skipped=0; rc=0
for class in $(grep -ho "public class [A-Za-z]*Tests\b" tests/*.cs | awk '{print $3}' | sort -u); do
  out=$(run -class "Tests.$class" 2>&1); r=$?
  echo "$out"
  line=$(grep -E "Total: [0-9]+, Errors: [0-9]+, Failed: [0-9]+" <<<"$out" | tail -1)
  if [ -z "$line" ] && grep -q "Native Crash Reporting" <<<"$out"; then
    # Mono/libgdiplus now and then crash natively under a window; such a class (not a failed one) runs once more.
    echo "$class: the runner crashed in native code; running the class once more"
    out=$(run -class "Tests.$class" 2>&1); r=$?
    echo "$out"
    line=$(grep -E "Total: [0-9]+, Errors: [0-9]+, Failed: [0-9]+" <<<"$out" | tail -1)
  fi
  if [ -z "$line" ]; then echo "$class: the runner ended without a summary (exit $r)"; errors=$((errors + 1)); rc=1; continue; fi
  [ "$r" = 0 ] || rc=1
  total=$((total + $(sed -E 's/.*Total: ([0-9]+).*/\1/' <<<"$line")))
  errors=$((errors + $(sed -E 's/.*Errors: ([0-9]+).*/\1/' <<<"$line")))
  failed=$((failed + $(sed -E 's/.*Failed: ([0-9]+).*/\1/' <<<"$line")))
  skipped=$((skipped + $(sed -E 's/.*Skipped: ([0-9]+).*/\1/' <<<"$line")))
done
echo "=== ALL CLASSES ==="
echo "   Tests  Total: $total, Errors: $errors, Failed: $failed, Skipped: $skipped"
exit $rc
