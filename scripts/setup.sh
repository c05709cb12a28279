#!/bin/bash
# Installs what the program needs on Debian, starts the local Firebird server and makes its
# MYDB user (the user and password that MyDB names).
set -e
PKGS="mono-devel libgdiplus xvfb xauth firebird3.0-server firebird3.0-utils gcc"
missing=""
for p in $PKGS; do dpkg -s "$p" >/dev/null 2>&1 || missing="$missing $p"; done
if [ -n "$missing" ]; then
  export DEBIAN_FRONTEND=noninteractive
  apt-get update -q && apt-get install -y -q $missing
fi
if ! (exec 3<>/dev/tcp/127.0.0.1/3050) 2>/dev/null; then
  /usr/sbin/fbguard -daemon -forever
  for i in $(seq 1 30); do (exec 3<>/dev/tcp/127.0.0.1/3050) 2>/dev/null && break; sleep 1; done
fi
. /etc/firebird/3.0/SYSDBA.password
SETUP_DB=/var/lib/firebird/3.0/data/setup.fdb
if [ ! -f "$SETUP_DB" ]; then
  echo "create database 'localhost:$SETUP_DB' user 'SYSDBA' password '$ISC_PASSWORD';" | isql-fb -q
fi
if ! isql-fb -q -user SYSDBA -password "$ISC_PASSWORD" "localhost:$SETUP_DB" <<<"select sec\$user_name from sec\$users;" | grep -qw MYDB; then
  isql-fb -q -user SYSDBA -password "$ISC_PASSWORD" "localhost:$SETUP_DB" <<'SQL'
create user MYDB password '<DB_PASSWORD>';
grant create database to user MYDB;
commit;
SQL
fi
