#!/bin/sh
# Builds paraEs and starts it under Mono; DISPLAY must name an X server (xvfb-run -a ./start.sh).
set -e
cd "$(dirname "$0")"
dotnet build src/paraEs.csproj -nologo -v q
cd src/bin/Debug/net48
../../../../stubs/fastdm/link
exec mono paraEs.exe
