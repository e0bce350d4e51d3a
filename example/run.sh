#!/bin/sh
# Builds and starts the cloud service stand-in and the example together; the server stops when the example closes.
set -e
cd "$(dirname "$0")/.."
dotnet build WebIntegration.sln -nologo -v q
bin() { if [ -n "$BUILD_ROOT" ]; then echo "$BUILD_ROOT/bin/$1/Debug/$1.exe"; else echo "$2/bin/Debug/$1.exe"; fi; }
mono "$(bin CloudServer stubs/CloudServer)" --urls http://127.0.0.1:5080/ --data "${TMPDIR:-/tmp}/valvaria-cloud" &
server=$!
trap 'kill $server' EXIT
sleep 2
mono "$(bin Example example)"
