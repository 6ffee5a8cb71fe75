#!/usr/bin/env bash
# Builds FeedMail and serves it, with the ZipLine stand-in, until stopped (Ctrl-C or TERM):
# fastcgi-mono-server4 on 127.0.0.1:9000 behind nginx on http://127.0.0.1:8080/.
# ./run.sh test: the same, but runs the tests against it, then stops both and exits as the tests did.
set -e
cd "$(dirname "$0")"
dotnet build src/feedmail/feedmail.csproj -v q -nologo
mkdir -p .run/body .run/fastcgi
fastcgi-mono-server4 /applications=/feedmail:"$PWD/src/feedmail",/zipline_ws:"$PWD/stubs/zipline_ws" \
	/socket=tcp:127.0.0.1:9000 > .run/mono.log 2>&1 &
mono=$!
nginx -p "$PWD/" -c host/nginx.conf &
web=$!
trap 'kill $mono $web 2>/dev/null' EXIT
trap 'exit 130' INT TERM
for i in $(seq 60); do
	curl -s -o /dev/null http://127.0.0.1:8080/feedmail/Login.aspx && break
	sleep 1
done
if [ "$1" = test ]; then
	dotnet test tests/FeedMail.Tests
else
	echo "FeedMail: http://127.0.0.1:8080/feedmail/Login.aspx (Ctrl-C stops it)"
	wait
fi
