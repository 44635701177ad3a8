#!/usr/bin/env bash
# Installs what velleTo needs on Debian, starts MariaDB on this machine and makes the database
# named as the first argument (velleto by default), its user and its tables. An existing database
# is kept, unless the second argument is "fresh". It also starts CUPS with a PDF printer, since the
# print previews need a printer.
set -euo pipefail
cd "$(dirname "$0")/.."
db="${1:-velleto}"
need=""
for p in mono-complete libgdiplus xvfb mariadb-server cups printer-driver-cups-pdf; do
  dpkg -s "$p" >/dev/null 2>&1 || need="$need $p"
done
if [ -n "$need" ]; then
  apt-get update
  DEBIAN_FRONTEND=noninteractive apt-get install -y $need
fi
# The program names its tables in mixed case.
printf '[mysqld]\nlower_case_table_names=1\n' > /etc/mysql/mariadb.conf.d/99-velleto.cnf
if [ "$(mysql -N -u root -e 'SELECT @@lower_case_table_names' 2>/dev/null)" != "1" ]; then
  service mariadb restart
fi
if [ "${2:-}" = "fresh" ]; then
  mysql -u root -e "DROP DATABASE IF EXISTS $db"
fi
if ! mysql -u root -e "USE $db" 2>/dev/null; then
  mysql -u root -e "CREATE DATABASE $db"
  mysql -u root "$db" < src/schema.sql || { mysql -u root -e "DROP DATABASE $db"; exit 1; }
fi
for host in localhost 127.0.0.1; do
  mysql -u root -e "CREATE USER IF NOT EXISTS 'velleto'@'$host' IDENTIFIED BY 'velleto';
    GRANT ALL ON $db.* TO 'velleto'@'$host';"
done
if ! lpstat -r 2>/dev/null | grep -q "is running"; then
  service cups start
fi
if ! lpstat -p PDF >/dev/null 2>&1; then
  lpadmin -p PDF -E -v cups-pdf:/ -P /usr/share/ppd/cups-pdf/CUPS-PDF_opt.ppd
  lpadmin -d PDF
fi
