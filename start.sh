#!/usr/bin/env bash
# Prepares the machine, creates the database "conductor" when it is absent, builds and starts Conductor.
source "$(dirname "$0")/prepare.sh"
if ! PGPASSWORD=conductor psql -h 127.0.0.1 -U conductor -d postgres -tAc "SELECT 1 FROM pg_database WHERE datname='conductor'" | grep -q 1; then
    PGPASSWORD=conductor psql -h 127.0.0.1 -U conductor -d postgres -qc "CREATE DATABASE conductor"
    PGPASSWORD=conductor psql -h 127.0.0.1 -U conductor -d conductor -q -v ON_ERROR_STOP=1 -f Conductor/db/schema.sql
fi
exe=Conductor/bin/Debug/net48/Conductor.exe
if [ -f "$exe" ]; then exec mono "$exe"; fi
echo "Conductor.exe is not built yet: the program does not compile whole yet."
