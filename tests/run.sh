#!/usr/bin/env bash
# Builds the program and its tests, then runs the tests under Mono and Xvfb.
# The results go to tests/resultado.xml.
set -u
cd "$(dirname "$0")/.."
dotnet build tests/SelsaRia.Tests.csproj -nologo -v q || exit 1
rm -f tests/resultado.xml
cd tests/bin/Debug/net48
xvfb-run -a -s "-screen 0 1280x800x24" env MONO_IOMAP=all LANG=pt_BR.UTF-8 \
  mono xunit.console.exe SelsaRia.Tests.dll -noappdomain -parallel none -xml ../../../resultado.xml
