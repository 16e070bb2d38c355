#!/bin/bash
# Test command: installs PostgreSQL from Debian's packages when it is missing, starts it, makes a
# fresh database from db/schema.sql and runs the tests against it (setting SZR_DB).
set -euo pipefail
cd "$(dirname "$0")/.."
if ! command -v pg_ctlcluster >/dev/null || [ -z "$(ls /usr/lib/postgresql 2>/dev/null)" ]; then
  apt-get update -q && DEBIAN_FRONTEND=noninteractive apt-get install -yq postgresql
fi
verze=$(ls /usr/lib/postgresql | sort -n | tail -1)
pg_lsclusters -h | grep -q "^$verze main" || pg_createcluster "$verze" main
read -r port stav < <(pg_lsclusters -h | awk -v v="$verze" '$1 == v && $2 == "main" { print $3, $4 }')
if [ "$stav" != online ]; then
  # A server killed with the session leaves its socket's lock file, and a new one won't start beside it.
  rm -f "/var/run/postgresql/.s.PGSQL.$port.lock"
  pg_ctlcluster "$verze" main start
fi
psql_postgres() { runuser -u postgres -- psql -q -p "$port" -v ON_ERROR_STOP=1 "$@"; }
psql_postgres -tc "SELECT 1 FROM pg_roles WHERE rolname = 'szr'" | grep -q 1 \
  || psql_postgres -c "CREATE ROLE szr LOGIN SUPERUSER PASSWORD 'szr'"
psql_postgres -c "DROP DATABASE IF EXISTS szr_test" -c "CREATE DATABASE szr_test OWNER szr TEMPLATE template0 ENCODING 'UTF8' LOCALE 'C.UTF-8'"
psql_postgres -d szr_test < db/schema.sql
export SZR_DB="Host=127.0.0.1;Port=$port;Username=szr;Password=szr;Database=szr_test"
dotnet test tests/Telvovio.SzrRuian.Tests.csproj
