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
# QF_FRESH=1 (CI): the database is made anew, so that nothing an earlier load left stays.
if [ "${QF_FRESH:-}" = 1 ]; then psql_admin "-c \"drop database if exists $DB with (force)\""; fi
if ! psql_admin "-c \"select 1 from pg_database where datname='$DB'\"" | grep -q 1; then
  psql_admin "-c \"create database $DB owner $ROLE encoding 'UTF8' template template0\""
fi
# Functions are made anew from the files, so that one whose result changed loads again.
PGPASSWORD=$PASS psql -h 127.0.0.1 -U "$ROLE" -d "$DB" -v ON_ERROR_STOP=1 -qtA >/dev/null -c "do \$\$ declare r record; begin
  for r in select p.oid::regprocedure f from pg_proc p where p.pronamespace = 'public'::regnamespace loop
    execute 'drop function if exists ' || r.f || ' cascade'; end loop; end \$\$"
for f in "$here"/*.sql; do
  PGPASSWORD=$PASS PGOPTIONS="-c client_min_messages=warning" psql -h 127.0.0.1 -U "$ROLE" -d "$DB" -v ON_ERROR_STOP=1 -q -f "$f" >/dev/null
done
echo "database $DB ready on 127.0.0.1 (role $ROLE)"
