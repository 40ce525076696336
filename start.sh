#!/usr/bin/env bash
# Starts MariaDB (with the schema), the FastCGI server on the application folder and nginx.
# Settings: PORT (the site, default 8080), FASTCGI_PORT (default 9000), APP (the application folder).
# With a command given, runs it once the site is up, stops the site and exits with its status.
set -e
here=$(cd "$(dirname "$0")" && pwd)
export PORT=${PORT:-8080} FASTCGI_PORT=${FASTCGI_PORT:-9000} APP=${APP:-$here/src/Sql2Tree}

if ! mariadb-admin ping >/dev/null 2>&1; then
    mkdir -p /run/mysqld && chown mysql:mysql /run/mysqld
    setsid mysqld_safe --old-mode=UTF8_IS_UTF8MB3,NO_NULL_COLLATION_IDS >/dev/null &
    until mariadb-admin ping >/dev/null 2>&1; do kill -0 $!; sleep 1; done
fi
mariadb < "$APP/App_Data/schema.sql"

run=$(mktemp -d)
fastcgi-mono-server4 /applications=/:"$APP" /socket=tcp:127.0.0.1:$FASTCGI_PORT >"$run/fastcgi.log" 2>&1 &
fastcgi=$!
trap 'kill $fastcgi $nginx 2>/dev/null; wait $fastcgi $nginx; rm -rf "$run"' EXIT
until (: </dev/tcp/127.0.0.1/$FASTCGI_PORT) 2>/dev/null; do kill -0 $fastcgi; sleep 1; done
sed -e "s|RUN|$run|; s|APP|$APP|; s|FASTCGI_PORT|$FASTCGI_PORT|; s|PORT|$PORT|" "$here/nginx.conf" >"$run/nginx.conf"
if [ $# -eq 0 ]; then
    echo "Sql2Tree: http://localhost:$PORT/"
    nginx -c "$run/nginx.conf"
else
    nginx -c "$run/nginx.conf" &
    nginx=$!
    until (: </dev/tcp/127.0.0.1/$PORT) 2>/dev/null; do kill -0 $nginx; sleep 1; done
    "$@"
fi
