#!/usr/bin/env bash
# Starts the local PostgreSQL 15 that CAP keeps its messages in, installing it when missing, and
# sets the password of the default connection string (VELRATRO_POSTGRES overrides that string).
set -euo pipefail
if [ ! -d /etc/postgresql/15/main ]; then
  apt-get update -q && DEBIAN_FRONTEND=noninteractive apt-get install -y -q postgresql
fi
pg_ctlcluster 15 main status >/dev/null || pg_ctlcluster 15 main start
runuser -u postgres -- psql -q -c "ALTER USER postgres PASSWORD 'postgres'"
