#!/bin/bash
# Stand-in printers: for each one, snmpsimd (SNMP, UDP 161, community public) and python3 http.server
# (web pages, TCP 80) on its own loopback address, serving a copy of its folder made in $IMPRESSORAS_RUN
# (default /tmp/impressoras). Ports 80 and 161 need root. Usage: impressoras.sh start|stop
set -e
HERE=$(cd "$(dirname "$0")" && pwd)
RUN=${IMPRESSORAS_RUN:-/tmp/impressoras}
PRINTERS="lexmark:127.0.0.11 hp:127.0.0.12 brother:127.0.0.13"

stop() {
    for pid in "$RUN"/*/*.pid; do
        [ -f "$pid" ] && kill "$(cat "$pid")" 2>/dev/null || true
    done
    rm -f "$RUN"/*/*.pid
}

case "$1" in
start)
    stop
    rm -rf "$RUN" && mkdir -p "$RUN"
    for printer in $PRINTERS; do
        name=${printer%%:*} ip=${printer#*:}
        cp -r "$HERE/$name" "$RUN/$name" && mkdir -p "$RUN/$name/cache" && chmod -R a+rwX "$RUN"
        snmpsimd --data-dir="$RUN/$name" --cache-dir="$RUN/$name/cache" --agent-udpv4-endpoint="$ip:161" --v2c-arch \
            --process-user=nobody --process-group=nogroup > "$RUN/$name/snmpsimd.log" 2>&1 < /dev/null &
        echo $! > "$RUN/$name/snmpsimd.pid"
        python3 -m http.server 80 --bind "$ip" --directory "$RUN/$name/www" > "$RUN/$name/http.log" 2>&1 < /dev/null &
        echo $! > "$RUN/$name/http.pid"
    done
    for printer in $PRINTERS; do
        ip=${printer#*:}
        for try in $(seq 60); do
            if snmpget -v1 -c public -t 1 -r 0 "$ip" .1.3.6.1.2.1.1.1.0 > /dev/null 2>&1 && curl -s -o /dev/null "http://$ip/"; then
                echo "printer $ip up"; continue 2
            fi
            sleep 1
        done
        echo "printer $ip did not answer" >&2; exit 1
    done
    ;;
stop)
    stop
    ;;
*)
    echo "usage: $0 start|stop" >&2; exit 2
    ;;
esac
