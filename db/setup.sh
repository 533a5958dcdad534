#!/usr/bin/env bash
# Starts the Firebird 3 server of this machine (Debian's firebird3.0-server, no systemd) and its
# printer, and creates the program's database anew from db/schema.sql, owned by the program's own
# database user.
# Usage: db/setup.sh            (server and printer up, database recreated)
#        db/setup.sh --start    (server and printer up only)
set -euo pipefail
cd "$(dirname "$0")"
DB=/var/lib/firebird/3.0/data/solnoria.fdb
DBUSER=SOLNORIA
DBPASS=solnoria

up() { (exec 3<>/dev/tcp/127.0.0.1/${1:-3050}) 2>/dev/null; }
if ! up; then
  mkdir -p /run/firebird3.0 /var/run/firebird3.0 && chown firebird:firebird /run/firebird3.0 /var/run/firebird3.0
  su -s /bin/sh firebird -c '/usr/sbin/fbguard -daemon -forever'
  for _ in $(seq 1 50); do up && break; sleep 0.2; done
  up || { echo "Firebird did not start" >&2; exit 1; }
fi
# The office printer's stand-in, a PDF printer (Debian's cups and printer-driver-cups-pdf): cupsd
# on port 631, and the PDF queue as default where there is none. Pages go to $HOME/PDF.
if ! up 631; then
  cupsd
  for _ in $(seq 1 50); do up 631 && break; sleep 0.2; done
fi
[[ $(LC_ALL=C lpstat -d) = "system default destination:"* ]] || { lpadmin -p PDF -v cups-pdf:/ -m lsb/usr/cups-pdf/CUPS-PDF_noopt.ppd -E && lpadmin -d PDF; }
[ "${1:-}" = "--start" ] && exit 0

# The package keeps the SYSDBA password in this file (ISC_USER, ISC_PASSWORD).
. /etc/firebird/3.0/SYSDBA.password
isql() { isql-fb -q "$@"; }
# The program's user is made through the database itself (FB3 keeps users in the server's security
# database); the old database goes with it, so each run starts from the schema.
if [ -f "$DB" ]; then open="connect '127.0.0.1:$DB'"; else open="create database '127.0.0.1:$DB'"; fi
echo "$open user '$ISC_USER' password '$ISC_PASSWORD'; create or alter user $DBUSER password '$DBPASS'; grant create database to user $DBUSER; commit; drop database;" | isql
echo "create database '127.0.0.1:$DB' user '$DBUSER' password '$DBPASS' page_size 8192 default character set UTF8;" | isql
isql -user "$DBUSER" -password "$DBPASS" -ch UTF8 -b -i schema.sql "127.0.0.1:$DB"
echo "database ready: 127.0.0.1:$DB (user $DBUSER)"
