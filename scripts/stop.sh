#!/usr/bin/env bash
# Stops what scripts/start.sh started for ${PORT:-8080}; MariaDB too once no site instance runs.
top=$(cd "$(dirname "$0")/.." && pwd)
PORT=${PORT:-8080}
run="$top/run/$PORT"
[ -f "$run/nginx.pid" ] && nginx -c "$run/nginx.conf" -p "$run" -s stop 2>/dev/null
[ -f "$run/fastcgi.pid" ] && kill "$(cat "$run/fastcgi.pid")" 2>/dev/null
rm -f "$run/fastcgi.pid"
sleep 1
if ! pgrep -f fastcgi-mono-server4 > /dev/null; then
  mariadb-admin shutdown 2>/dev/null
fi
exit 0
