#!/usr/bin/env bash
# Builds the solution and runs the tests. The tests use a PostgreSQL cluster of their own on port 5433,
# where they recreate the database "conductor" from Conductor/db/ (the program's database name is fixed).
source "$(dirname "$0")/prepare.sh"
pg_lsclusters -h | awk '{print $2}' | grep -qx conductortest ||
    pg_createcluster -q -p 5433 "$(pg_lsclusters -h | awk 'NR==1 {print $1}')" conductortest >/dev/null
pg_ctlcluster "$(pg_lsclusters -h | awk '$2=="conductortest" {print $1}')" conductortest start 2>/dev/null || true
for i in $(seq 30); do pg_isready -q -h 127.0.0.1 -p 5433 && break; sleep 1; done
su postgres -c "psql -p 5433 -tAc \"SELECT 1 FROM pg_roles WHERE rolname='conductor'\"" | grep -q 1 ||
    su postgres -c "psql -p 5433 -qc \"CREATE ROLE conductor LOGIN CREATEDB PASSWORD 'conductor'\""
# The program's options file and the server stand-in's audio folder go to a scratch home of the tests.
export XDG_CONFIG_HOME=$(mktemp -d) XDG_DATA_HOME=$(mktemp -d)
dotnet test tests/Conductor.Tests/Conductor.Tests.csproj --no-build -nologo
