# Shared by test.sh and start.sh: installs what is missing from Debian's packages, points the
# code's host names at this machine, builds, and starts MariaDB with the global and private
# databases. Everything the scripts run or write lives under $RUN.
set -e
ROOT=$(cd "$(dirname "${BASH_SOURCE[0]}")/.." && pwd)
RUN=${GALDANEX_RUN:-/tmp/galdanex}
DB=$RUN/mysql
mkdir -p "$RUN/lib" "$RUN/updates"
export LD_LIBRARY_PATH="$RUN/lib${LD_LIBRARY_PATH:+:$LD_LIBRARY_PATH}"
export GALDANEX_UPDATES="$RUN/updates"

install_packages() {
    local missing=""
    for package in mono-complete xvfb xauth mariadb-server gcc imagemagick; do
        dpkg -s "$package" >/dev/null 2>&1 || missing="$missing $package"
    done
    if [ -n "$missing" ] || ! dpkg -s openbox >/dev/null 2>&1; then
        apt-get update -q
        [ -z "$missing" ] || DEBIAN_FRONTEND=noninteractive apt-get install -y -q $missing
        DEBIAN_FRONTEND=noninteractive apt-get install -y -q --no-install-recommends openbox
    fi
}

# Runs a command on the display, or without one under Xvfb with a window manager (openbox), so
# that windows can be minimized.
on_desktop() {
    if [ -n "$DISPLAY" ]; then
        "$@"
    else
        xvfb-run -a bash -c 'openbox >/dev/null 2>&1 & sleep 2; "$@"' desktop "$@"
    fi
}

point_hosts() {
    for host in globaldb.example updates.example ip-api.com; do
        grep -qE "^127\.0\.0\.1\s.*\b$host\b" /etc/hosts || echo "127.0.0.1 $host" >> /etc/hosts
    done
}

build() {
    dotnet build "$ROOT/tests/GaldaNex.Tests" -nologo -v q
    dotnet build "$ROOT/stubs/Updater" -nologo -v q
    cp "$ROOT/stubs/Updater/bin/Debug/net48/Updater.exe" "$RUN/updates/Updater.exe"
    gcc -shared -fPIC -o "$RUN/lib/libuser32.so" "$ROOT/stubs/user32/user32.c"
}

sql() {
    mariadb --socket="$DB/mysql.sock" -uroot "$@"
}

start_mariadb() {
    if ! mariadb-admin --socket="$DB/mysql.sock" -uroot ping >/dev/null 2>&1; then
        [ -d "$DB/mysql" ] || mariadb-install-db --user=root --datadir="$DB" --auth-root-authentication-method=normal >/dev/null
        mariadbd --no-defaults --user=root --datadir="$DB" --socket="$DB/mysql.sock" --port=3306 \
            --bind-address=127.0.0.1 --pid-file="$DB/pid" > "$RUN/mariadb.log" 2>&1 &
        for i in $(seq 60); do
            mariadb-admin --socket="$DB/mysql.sock" -uroot ping >/dev/null 2>&1 && break
            sleep 1
        done
    fi
    # As on Debian's own MariaDB: no anonymous users, and root only through the socket, so that
    # a private database with no user set (MySql.Data then logs in as the system's user) is refused.
    sql <<'SQL'
DELETE FROM mysql.global_priv WHERE User='' OR (User='root' AND Host<>'localhost');
FLUSH PRIVILEGES;
ALTER USER 'root'@'localhost' IDENTIFIED VIA unix_socket;
CREATE DATABASE IF NOT EXISTS rcon;
CREATE USER IF NOT EXISTS 'rcon'@'localhost' IDENTIFIED BY 'PASSWORD_PLACEHOLDER';
CREATE USER IF NOT EXISTS 'rcon'@'%' IDENTIFIED BY 'PASSWORD_PLACEHOLDER';
GRANT ALL ON rcon.* TO 'rcon'@'localhost', 'rcon'@'%';
CREATE DATABASE IF NOT EXISTS private;
CREATE USER IF NOT EXISTS 'private'@'localhost' IDENTIFIED BY 'private';
CREATE USER IF NOT EXISTS 'private'@'%' IDENTIFIED BY 'private';
GRANT ALL ON private.* TO 'private'@'localhost', 'private'@'%';
SQL
    sql rcon < "$ROOT/src/GaldaNex/GlobalDatabase.sql"
}

# The web stand-in (update server and geolocation service) on port 80, unless one runs already.
start_web() {
    if ! (exec 3<>/dev/tcp/127.0.0.1/80) 2>/dev/null; then
        python3 "$ROOT/stubs/web_server.py" "$RUN/updates" 80 > "$RUN/web.log" 2>&1 &
        STARTED="$STARTED $!"
        sleep 1
    fi
}

prepare() {
    install_packages
    point_hosts
    build
    start_mariadb
}
