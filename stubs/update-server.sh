#!/bin/bash
# Stand-in for the update server updates.example: points that host name at this machine (adds
# "127.0.0.1 updates.example" to /etc/hosts when absent) and serves stubs/update-server, which
# holds download/kuechen-fuchs/update.xml, on 127.0.0.1 port 80. Runs as root; stops with Ctrl+C.
set -e
cd "$(dirname "$0")"
grep -q '[[:space:]]updates\.example\b' /etc/hosts || echo "127.0.0.1 updates.example" >> /etc/hosts
exec python3 -m http.server 80 --bind 127.0.0.1 --directory update-server
