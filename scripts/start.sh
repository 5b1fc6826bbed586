#!/usr/bin/env bash
# Starts GaldaNex with the stand-ins it needs: MariaDB (global and private databases), the web
# stand-in (updates and locations), the BattlEye RCon server stand-in on udp 127.0.0.1:2302
# (password "secret"; type its messages with: echo "(Global) Bob: need an admin" > /tmp/galdanex/battleye.in)
# and the TS3 ServerQuery stand-in on tcp 127.0.0.1:10011 (query login serveradmin/ts3secret,
# client uid ADMINUID named Admin). Arguments go on to GaldaNex.exe; without a display it runs
# under Xvfb with openbox.
. "$(dirname "$0")/common.sh"
prepare
STARTED=""
trap 'kill $STARTED 2>/dev/null || true' EXIT
start_web
rm -f "$RUN/battleye.in"
mkfifo "$RUN/battleye.in"
exec 3<>"$RUN/battleye.in"
python3 "$ROOT/stubs/battleye_server.py" 2302 secret < "$RUN/battleye.in" > "$RUN/battleye.log" 2>&1 &
STARTED="$STARTED $!"
python3 "$ROOT/stubs/ts3_server.py" 10011 serveradmin ts3secret ADMINUID=Admin > "$RUN/ts3.log" 2>&1 &
STARTED="$STARTED $!"
echo "Stand-ins started; their output is in $RUN/*.log"
cd "$ROOT/src/GaldaNex/bin/Debug/net48"
on_desktop mono GaldaNex.exe "$@"
