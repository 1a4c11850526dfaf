#!/bin/sh
# Stands in for the accounting package's ODBC data source BWODBC: builds the SQLite database from BWODBC.sql into
# folder $1, compiles BWODBC.c there into a driver that speaks to it through the SQLite3 ODBC driver, writes an
# odbc.ini that names that driver, and prints the ODBCINI export.
set -e
d=$(mkdir -p "$1" && cd "$1" && pwd)
rm -f "$d/BWODBC.db"
sqlite3 "$d/BWODBC.db" < "$(dirname "$0")/BWODBC.sql"
sqlite=$(ls /usr/lib/*/odbc/libsqlite3odbc.so | head -1)
cc -shared -fPIC -o "$d/libbwodbc.so" "$(dirname "$0")/BWODBC.c" -Wl,--no-as-needed "$sqlite" -Wl,-rpath,"$(dirname "$sqlite")" -ldl
cat > "$d/odbc.ini" <<INI
[BWODBC]
Driver=$d/libbwodbc.so
Database=$d/BWODBC.db
INI
echo "export ODBCINI=$d/odbc.ini"
