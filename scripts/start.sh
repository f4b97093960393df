#!/usr/bin/env bash
# Starts SYVIVO: MariaDB (the schema is loaded when the database does not exist yet, or with RESET_DB=1),
# fastcgi-mono-server4 and nginx, serving the site on http://127.0.0.1:${PORT:-8080}/
set -euo pipefail
top=$(cd "$(dirname "$0")/.." && pwd)
PORT=${PORT:-8080}
FCGI=$((PORT + 1000))
run="$top/run/$PORT"
mkdir -p "$run/tmp"
if [ -f "$run/fastcgi.pid" ] && kill -0 "$(cat "$run/fastcgi.pid")" 2>/dev/null; then
  echo "SYVIVO already serves http://127.0.0.1:$PORT/"; exit 0
fi

if ! mariadb-admin ping --silent >/dev/null 2>&1; then
  mkdir -p /run/mysqld && chown mysql:mysql /run/mysqld
  [ -d /var/lib/mysql/mysql ] || mariadb-install-db --user=mysql > "$top/run/mariadb-install.log" 2>&1
  (mariadbd --user=mysql --bind-address=127.0.0.1 --pid-file=/run/mysqld/syvivo.pid > "$top/run/mariadb.log" 2>&1 &)
  for i in $(seq 60); do mariadb-admin ping --silent >/dev/null 2>&1 && break; sleep 1; done
fi
if [ "${RESET_DB:-0}" = 1 ] || ! mariadb -e "USE syvivo" 2>/dev/null; then
  mariadb -e "DROP DATABASE IF EXISTS syvivo; CREATE DATABASE syvivo CHARACTER SET utf8mb4;
    CREATE USER IF NOT EXISTS 'syvivo'@'127.0.0.1' IDENTIFIED BY 'syvivo';
    CREATE USER IF NOT EXISTS 'syvivo'@'localhost' IDENTIFIED BY 'syvivo';
    GRANT ALL ON syvivo.* TO 'syvivo'@'127.0.0.1'; GRANT ALL ON syvivo.* TO 'syvivo'@'localhost';"
  for f in src/DalreRen/SYVIVO.sql src/DalreRen/SYVIVO.Procedures.sql; do
    if [ -f "$top/$f" ]; then mariadb syvivo < "$top/$f"; fi
  done
fi

export MONO_IOMAP=all
# Each instance compiles its markup in a temporary folder of its own.
export TMPDIR="$run/tmp"
cd "$top/src/SYVIVO"
nohup fastcgi-mono-server4 /applications=/:"$top/src/SYVIVO/" \
  /socket=tcp:127.0.0.1:$FCGI /logfile="$run/fastcgi.log" /loglevels=Standard \
  > "$run/fastcgi.out" 2>&1 &
echo $! > "$run/fastcgi.pid"
sed -e "s|@PORT@|$PORT|g" -e "s|@FCGI@|$FCGI|g" -e "s|@RUN@|$run|g" -e "s|@ROOT@|$top/src/SYVIVO|g" \
  "$top/scripts/nginx.conf" > "$run/nginx.conf"
if [ -f "$run/nginx.pid" ]; then nginx -c "$run/nginx.conf" -p "$run" -s stop 2>/dev/null || true; sleep 1; fi
nginx -c "$run/nginx.conf" -p "$run"
for i in $(seq 120); do
  code=$(curl -s -o /dev/null -w '%{http_code}' "http://127.0.0.1:$PORT/Login.aspx" || true)
  case "$code" in 2*|3*|4*) break;; esac
  sleep 1
done
echo "SYVIVO serves http://127.0.0.1:$PORT/"
