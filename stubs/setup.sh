#!/bin/sh
# Sets up the stand-ins, as root: the tracker database in PostgreSQL (role and password "tracker"),
# the same database as an SQLite file ptrack.mdb, and the Access ODBC driver stand-in, registered in
# odbcinst.ini here for run.sh.
set -e
cd "$(dirname "$0")"
service postgresql start
su postgres -c "psql -q" <<'SQL'
DROP DATABASE IF EXISTS tracker;
DROP ROLE IF EXISTS tracker;
CREATE ROLE tracker LOGIN PASSWORD 'tracker';
CREATE DATABASE tracker OWNER tracker;
SQL
PGPASSWORD=tracker psql -q -h localhost -U tracker tracker -f tracker.sql
rm -f ptrack.mdb
sqlite3 ptrack.mdb < tracker.sql
odbc=/usr/lib/$(gcc -print-multiarch)/odbc
gcc -shared -fPIC -o accessodbc.so accessodbc.c -Wl,--no-as-needed "$odbc/libsqlite3odbc.so" -Wl,-rpath,"$odbc"
cat > odbcinst.ini <<INI
[Microsoft Access Driver (*.mdb)]
Driver=$PWD/accessodbc.so

[PostgreSQL Unicode]
Driver=psqlodbcw.so
INI
