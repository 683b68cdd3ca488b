# Sourced by test.sh and start.sh: starts MariaDB (installing it when missing) and creates the
# central database `kiosk` and the offline store `KioskDB` (the stand-in for ldb\KioskDB.mdb)
# from db/schema.sql when they are not there yet.
command -v mariadbd >/dev/null || { apt-get update -qq && DEBIAN_FRONTEND=noninteractive apt-get install -y -qq mariadb-server >/dev/null; }
if ! mariadb -u root -e "select 1" >/dev/null 2>&1; then
  mkdir -p /run/mysqld && chown mysql:mysql /run/mysqld 2>/dev/null || true
  (mariadbd-safe --user=mysql >/dev/null 2>&1 &)
  for i in $(seq 1 30); do mariadb -u root -e "select 1" >/dev/null 2>&1 && break; sleep 1; done
fi
mariadb -u root <<SQL
CREATE USER IF NOT EXISTS 'kiosk'@'localhost' IDENTIFIED BY 'kiosk';
CREATE USER IF NOT EXISTS 'kiosk'@'127.0.0.1' IDENTIFIED BY 'kiosk';
SQL
for db in kiosk KioskDB; do
  mariadb -u root -e "CREATE DATABASE IF NOT EXISTS $db; GRANT ALL ON $db.* TO 'kiosk'@'localhost'; GRANT ALL ON $db.* TO 'kiosk'@'127.0.0.1';"
  mariadb -u root "$db" < "$ROOT/db/schema.sql"
done
