# Sourced by test.sh and start.sh: installs what is missing, then brings up what the program runs
# against on this machine: MariaDB on 127.0.0.1 with the schema, Xvfb where there is no display,
# and the stand-in IMDb site, the HTTP proxy for the program's IMDb requests.
ROOT=$(cd "$(dirname "${BASH_SOURCE[0]}")/.." && pwd)
DB_DIR=${MYVIDEODB_DB_DIR:-/tmp/myvideodb-mariadb}
IMDB_PORT=${MYVIDEODB_IMDB_PORT:-8642}

missing=""
for package in mono-devel libgdiplus xvfb mariadb-server; do
  dpkg -s "$package" >/dev/null 2>&1 || missing="$missing $package"
done
if [ -n "$missing" ]; then
  apt-get update
  DEBIAN_FRONTEND=noninteractive apt-get install -y $missing
fi

if ! mariadb-admin --socket="$DB_DIR/mysqld.sock" ping >/dev/null 2>&1; then
  [ -d "$DB_DIR/mysql" ] || mariadb-install-db --user=root --datadir="$DB_DIR" >/dev/null
  mariadbd --user=root --datadir="$DB_DIR" --socket="$DB_DIR/mysqld.sock" --pid-file="$DB_DIR/mysqld.pid" \
    --bind-address=127.0.0.1 --port=3306 >"$DB_DIR.log" 2>&1 &
  for i in $(seq 60); do
    mariadb-admin --socket="$DB_DIR/mysqld.sock" ping >/dev/null 2>&1 && break
    sleep 1
  done
fi
for db in myvideodb myvideodb_test; do
  mariadb --socket="$DB_DIR/mysqld.sock" -uroot -e "CREATE DATABASE IF NOT EXISTS $db;
    CREATE USER IF NOT EXISTS 'myvideodb'@'127.0.0.1' IDENTIFIED BY 'myvideodb';
    CREATE USER IF NOT EXISTS 'myvideodb'@'localhost' IDENTIFIED BY 'myvideodb';
    GRANT ALL ON $db.* TO 'myvideodb'@'127.0.0.1'; GRANT ALL ON $db.* TO 'myvideodb'@'localhost';"
  mariadb --socket="$DB_DIR/mysqld.sock" -uroot "$db" < "$ROOT/src/schema.sql"
done

if [ -z "${DISPLAY:-}" ]; then
  export DISPLAY=:99
  if ! python3 -c "import socket; socket.socket(socket.AF_UNIX).connect('/tmp/.X11-unix/X99')" 2>/dev/null; then
    rm -f /tmp/.X99-lock /tmp/.X11-unix/X99
    Xvfb :99 -screen 0 1280x1024x24 >/dev/null 2>&1 &
    sleep 2
  fi
fi

if ! python3 -c "import socket; socket.create_connection(('127.0.0.1', $IMDB_PORT), 1)" 2>/dev/null; then
  python3 "$ROOT/stubs/imdb/imdb_server.py" "$IMDB_PORT" >/dev/null 2>&1 &
  sleep 1
fi
# Only the program's own runs go through it: "http_proxy=$IMDB_PROXY mono ...".
IMDB_PROXY=http://127.0.0.1:$IMDB_PORT
