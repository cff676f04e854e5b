#!/usr/bin/env bash
# Serves src/ at http://127.0.0.1:8080/: fastcgi-mono-server4 on 127.0.0.1:9000 behind nginx.
# With no arguments it serves until Ctrl-C; with a command it waits for the site, runs the command
# and exits with its status. Either way it stops the two servers that it started.
cd "$(dirname "$0")"
fastcgi-mono-server4 /applications=/:"$PWD/src" /socket=tcp:127.0.0.1:9000 &
mono_pid=$!
nginx -p "$PWD/" -c nginx.conf -e stderr &
nginx_pid=$!
trap 'kill $nginx_pid $mono_pid 2>/dev/null; wait' EXIT
trap 'exit 130' INT TERM
if (( $# == 0 ))
then
	echo "Serving http://127.0.0.1:8080/Default.aspx and http://127.0.0.1:8080/CSSPickList.aspx; Ctrl-C stops."
	wait
	exit
fi
for (( i = 0; i < 120; i++ ))
do
	# nginx answers 502 until the FastCGI server listens.
	code=$(curl -s -o /dev/null -w '%{http_code}' http://127.0.0.1:8080/Default.aspx)
	[[ $code == 000 || $code == 502 ]] || break
	sleep 1
done
(( i < 120 )) || { echo "The site did not come up."; exit 1; }
"$@"
