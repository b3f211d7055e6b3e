#!/usr/bin/env bash
# Shared preparation of test.sh and start.sh: installs what is missing, starts PostgreSQL
# (role "conductor", password "conductor") and, without a DISPLAY, an Xvfb; builds the solution.
set -e
cd "$(dirname "${BASH_SOURCE[0]}")"
need=()
command -v mono >/dev/null || need+=(mono-complete)
command -v Xvfb >/dev/null || need+=(xvfb)
command -v pg_ctlcluster >/dev/null || need+=(postgresql)
command -v gcc >/dev/null || need+=(gcc)
if [ ${#need[@]} -gt 0 ]; then
    apt-get update -qq && DEBIAN_FRONTEND=noninteractive apt-get install -y -qq "${need[@]}" >/dev/null
fi
cluster=$(pg_lsclusters -h | awk '$2=="main" {print $1" "$2}')
pg_ctlcluster $cluster start 2>/dev/null || true
for i in $(seq 30); do pg_isready -q -h 127.0.0.1 && break; sleep 1; done
su postgres -c "psql -tAc \"SELECT 1 FROM pg_roles WHERE rolname='conductor'\"" | grep -q 1 ||
    su postgres -c "psql -qc \"CREATE ROLE conductor LOGIN CREATEDB PASSWORD 'conductor'\""
if [ -z "$DISPLAY" ]; then
    export DISPLAY=:99
    pgrep -f "Xvfb :99" >/dev/null || { Xvfb :99 -screen 0 1280x1024x24 >/dev/null 2>&1 & sleep 1; }
fi
export MONO_IOMAP=all
dotnet build Conductor.sln -nologo -v q -clp:ErrorsOnly
