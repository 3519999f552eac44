#!/usr/bin/env bash
# Builds the program and its tests, then runs the tests under Mono and Xvfb in a private network
# namespace that has only the loopback interface, so the program's server (on the address the host
# name resolves to) and the device stand-in (stubs/Devices, three devices, the third with a login of
# its own, its requests logged in tests/aparelhos.log) are reached on loopback addresses only. The
# results go to tests/resultado.xml.
set -u
cd "$(dirname "$0")/.."
dotnet build tests/SelsaRia.Tests.csproj -nologo -v q || exit 1
dotnet build stubs/Devices -c Release -nologo -v q || exit 1
rm -f tests/resultado.xml
unshare -rn bash -c '
  ip link set lo up
  dotnet stubs/Devices/bin/Release/net10.0/Devices.dll 127.0.0.2:80 127.0.0.3:80,8090 127.0.0.4:80@gerente:s3gredo --bio 127.0.0.1 \
    > tests/aparelhos.log 2>&1 < /dev/null &
  trap "kill $!" EXIT
  cd tests/bin/Debug/net48
  xvfb-run -a -s "-screen 0 1280x800x24" env MONO_IOMAP=all LANG=pt_BR.UTF-8 \
    mono --debug xunit.console.exe SelsaRia.Tests.dll -noappdomain -parallel none -xml ../../../resultado.xml'
