#!/bin/sh
# Serves the site: fastcgi-mono-server4 runs src, nginx in front on http://127.0.0.1:8080/.
cd "$(dirname "$0")"
fastcgi-mono-server4 /applications=/:src /socket=tcp:127.0.0.1:9000 &
exec nginx -p "$PWD" -c nginx.conf
