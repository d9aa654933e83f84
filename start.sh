#!/usr/bin/env bash
# Builds the site and serves it at http://127.0.0.1:$PORT/ (default 8080): nginx in front of
# fastcgi-mono-server4 on 127.0.0.1:$FASTCGI_PORT (default 9000). With no arguments it stays
# in the foreground until stopped; given a command, it runs that command against the started
# site and ends with its exit code. Either way both servers stop when it ends.
set -eu
cd "$(dirname "$0")"
PORT=${PORT:-8080}
FASTCGI_PORT=${FASTCGI_PORT:-9000}
export SITE_URL="http://127.0.0.1:$PORT/"
dotnet build src/MsShowCase.Web.csproj
run=$(mktemp -d)
trap 'kill $(jobs -p) 2>/dev/null; wait; rm -rf "$run"' EXIT
trap 'exit 130' INT TERM
sed -e "s/127.0.0.1:8080/127.0.0.1:$PORT/" -e "s/127.0.0.1:9000/127.0.0.1:$FASTCGI_PORT/" nginx.conf > "$run/nginx.conf"
fastcgi-mono-server4 /applications=/:"$PWD/src" /socket=tcp:127.0.0.1:"$FASTCGI_PORT" &
nginx -p "$PWD/" -c "$run/nginx.conf" -e stderr -g "pid $run/nginx.pid; daemon off;" &
tries=0
until curl -sf -o /dev/null "$SITE_URL"; do
    [ $((tries += 1)) -lt 60 ] || { echo "the site did not start" >&2; exit 1; }
    sleep 1
done
echo "Serving $SITE_URL (the gallery service at ${SITE_URL}ShowCase.svc)"
if [ $# -gt 0 ]; then "$@"; else wait; fi
