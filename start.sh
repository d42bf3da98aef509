#!/usr/bin/env bash
# Builds InkZoneConsole and starts it under Mono, with the CouchDB server it reads on the port of
# the default Config.CouchURL (5984). The server ends with the program; its data is in memory.
set -e
cd "$(dirname "$0")"
dotnet build src -c Release -nologo -v q
server=$(bash couchdb.sh 5984)
[ -z "$server" ] || trap 'kill $server' EXIT
cd src/bin/Release/net48
mono InkZoneConsole.exe
