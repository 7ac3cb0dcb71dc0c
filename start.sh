#!/usr/bin/env bash
# Builds the program and the stand-ins, starts the stand-in server, points server1.audiobook.example
# at this machine, runs the program and stops the server when it ends. Options go to the server
# (for example --version 2.0.0.0 to be offered an upgrade).
set -euo pipefail
cd "$(dirname "$0")"
root=$(pwd)
dotnet build -v q -nologo src/BrateNia/BrateNia.csproj
dotnet build -v q -nologo stubs/server/StubServer.csproj
app=src/BrateNia/bin/Debug/net48
gcc -shared -fPIC -O2 -o "$app/libmaplay.so" stubs/maplay/maplay.c
grep -q 'server1\.audiobook\.example' /etc/hosts || echo '127.0.0.1 server1.audiobook.example' >> /etc/hosts
mono stubs/server/bin/Debug/net48/StubServer.exe "$@" &
server=$!
trap 'kill $server 2>/dev/null' EXIT
sleep 1
cd "$app"
PATH="$root/stubs/programs:$PATH" MONO_IOMAP=all MONO_WINFORMS_XIM_STYLE=disabled mono BrateNia.exe
