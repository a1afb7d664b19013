#!/usr/bin/env bash
# Creates the role and the database quamefen on 127.0.0.1 and loads db/*.sql in name order. Safe to run again.
set -euo pipefail
here=$(cd "$(dirname "$0")" && pwd)
DB=${QF_DB:-quamefen}
ROLE=${QF_ROLE:-quamefen}
PASS=${QF_PASS:-quamefen}
psql_admin() { su postgres -c "psql -v ON_ERROR_STOP=1 -qtA $*"; }
if ! psql_admin "-c \"select 1 from pg_roles where rolname='$ROLE'\"" | grep -q 1; then
  psql_admin "-c \"create role $ROLE login password '$PASS'\""
fi
if ! psql_admin "-c \"select 1 from pg_database where datname='$DB'\"" | grep -q 1; then
  psql_admin "-c \"create database $DB owner $ROLE encoding 'UTF8' template template0\""
fi
for f in "$here"/*.sql; do
  PGPASSWORD=$PASS PGOPTIONS="-c client_min_messages=warning" psql -h 127.0.0.1 -U "$ROLE" -d "$DB" -v ON_ERROR_STOP=1 -q -f "$f" >/dev/null
done
echo "database $DB ready on 127.0.0.1 (role $ROLE)"
