#!/usr/bin/env bash
# Starts a local OpenLDAP server (Debian's slapd) on 127.0.0.1 that serves the small test
# directory in directory.ldif under dc=ta,dc=test, anonymous read allowed.
# Usage: tests/ldap/start-slapd.sh [port] [data dir]   (defaults: 10389, /tmp/ta-slapd)
# The tests reach it at LDAP://127.0.0.1:<port>/dc=ta,dc=test (TA_LDAP_URL overrides that).
set -euo pipefail
here="$(cd "$(dirname "$0")" && pwd)"
port="${1:-10389}"
dir="${2:-/tmp/ta-slapd}"

if [ -f "$dir/slapd.pid" ] && kill -0 "$(cat "$dir/slapd.pid")" 2>/dev/null; then
  echo "slapd already runs (pid $(cat "$dir/slapd.pid"))"; exit 0
fi
rm -rf "$dir"; mkdir -p "$dir/db"
cat > "$dir/slapd.conf" <<CONF
include /etc/ldap/schema/core.schema
include /etc/ldap/schema/cosine.schema
# The directory's group class, named as Active Directory names it.
objectclass ( 1.2.840.113556.1.5.8 NAME 'group' SUP top STRUCTURAL MUST cn MAY ( member \$ description ) )
modulepath /usr/lib/ldap
moduleload back_mdb
pidfile $dir/slapd.pid
database mdb
directory $dir/db
suffix "dc=ta,dc=test"
rootdn "cn=admin,dc=ta,dc=test"
rootpw secret
access to * by * read
CONF
slapadd -f "$dir/slapd.conf" -l "$here/directory.ldif" -q
slapd -f "$dir/slapd.conf" -h "ldap://127.0.0.1:$port/"
for _ in $(seq 1 50); do
  ldapsearch -x -H "ldap://127.0.0.1:$port" -b dc=ta,dc=test -s base >/dev/null 2>&1 && { echo "slapd runs on 127.0.0.1:$port"; exit 0; }
  sleep 0.2
done
echo "slapd did not start" >&2; exit 1
