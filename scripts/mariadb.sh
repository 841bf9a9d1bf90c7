# Sourced by start.sh and test.sh: start_db PORT DATADIR starts a MariaDB server on 127.0.0.1:PORT
# with its data in DATADIR (made on first use, root with no password), unless one answers there,
# then loads the schema files. sql PORT runs SQL from standard input.
sql() { mysql --protocol=tcp -h 127.0.0.1 -P "$1" -u root "${@:2}"; }

start_db() {
  local port=$1 data=$2 top
  top=$(cd "$(dirname "${BASH_SOURCE[0]}")/.." && pwd)
  if ! sql "$port" -e 'SELECT 1' >/dev/null 2>&1; then
    if [ ! -d "$data/mysql" ]; then
      mkdir -p "$data"
      mysql_install_db --no-defaults --user="$(whoami)" --datadir="$data" --auth-root-authentication-method=normal >/dev/null
    fi
    mariadbd --no-defaults --user="$(whoami)" --datadir="$data" --port="$port" --bind-address=127.0.0.1 \
      --socket="$data/mysqld.sock" --pid-file="$data/mysqld.pid" >"$data/mysqld.log" 2>&1 &
    for _ in $(seq 60); do sql "$port" -e 'SELECT 1' >/dev/null 2>&1 && break; sleep 0.5; done
  fi
  sql "$port" -e 'CREATE DATABASE IF NOT EXISTS eftfpx; CREATE DATABASE IF NOT EXISTS efttable; CREATE DATABASE IF NOT EXISTS cds'
  sql "$port" eftfpx < "$top/EFTFPX.MainCenter/src/SystemDB.sql"
  sql "$port" efttable < "$top/EFTFPX.MainCenter/src/TableDB.sql"
  sql "$port" cds < "$top/stubs/cds/CDS.sql"
}
