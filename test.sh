#!/bin/bash
# Builds every part into out/ and runs all the tests there (under Xvfb, with MONO_IOMAP=all).
set -o pipefail
cd "$(dirname "$0")"
export MONO_IOMAP=all
dotnet build Phonemanager.slnx -nologo -v q -clp:ErrorsOnly || exit 1
timeout -k 10 1500 xvfb-run -a -s "-screen 0 1280x1024x24" mono out/xunit.console.exe out/Tests.dll -noshadow -parallel none "$@"
