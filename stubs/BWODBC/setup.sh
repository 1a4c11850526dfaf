#!/bin/sh
# Stands in for the accounting package's ODBC data source BWODBC: builds the SQLite database from BWODBC.sql into
# folder $1, writes an odbc.ini there that serves it through the SQLite3 ODBC driver, and prints the ODBCINI export.
set -e
d=$(mkdir -p "$1" && cd "$1" && pwd)
rm -f "$d/BWODBC.db"
sqlite3 "$d/BWODBC.db" < "$(dirname "$0")/BWODBC.sql"
cat > "$d/odbc.ini" <<INI
[BWODBC]
Driver=$(ls /usr/lib/*/odbc/libsqlite3odbc.so | head -1)
Database=$d/BWODBC.db
INI
echo "export ODBCINI=$d/odbc.ini"
