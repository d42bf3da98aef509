#!/usr/bin/env bash
# Starts the CouchDB server that InkZoneConsole reads (the npm package pouchdb-server, in memory)
# on port $1 unless a server answers there, and makes the databases izloop and izapi. Prints the
# pid of the server it started.
set -e
root=$(cd "$(dirname "$0")" && pwd)
url=http://localhost:$1
[ -d "$root/node_modules" ] || (cd "$root" && npm ci --omit-lockfile-registry-resolved >&2)
if ! curl -sf "$url" >/dev/null; then
    # pouchdb-server writes its config and log into the folder it runs in.
    work=$(mktemp -d)
    (cd "$work" && exec "$root/node_modules/.bin/pouchdb-server" --in-memory --port "$1" >/dev/null 2>&1) &
    echo $!
    for _ in $(seq 60); do curl -sf "$url" >/dev/null && break; sleep 0.5; done
fi
for db in izloop izapi; do curl -s -X PUT "$url/$db" >/dev/null; done
