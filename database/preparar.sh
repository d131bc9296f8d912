#!/usr/bin/env bash
# Starts MariaDB on this machine only (127.0.0.1, as Debian's package sets it), creates the
# program's user (who may read the procedures' text, for the backups) and loads database/*.sql into the program's database and the tests' database,
# and 04_eventos.sql into pribeza_eventos, the outside event database a "BioEntry Plus" device writes.
set -euo pipefail
cd "$(dirname "$0")"

if ! mariadb -e 'SELECT 1' >/dev/null 2>&1; then
    service mariadb start >/dev/null 2>&1 || (mkdir -p /run/mysqld && chown mysql:mysql /run/mysqld && (mysqld_safe --bind-address=127.0.0.1 >/dev/null 2>&1 &))
    for i in $(seq 1 30); do mariadb -e 'SELECT 1' >/dev/null 2>&1 && break; sleep 1; done
fi
# Files from a server that was not shut down can leave the system tables' indexes behind their rows (mysql.proc then
# gives each procedure twice, and the connector refuses to call it): they are checked and repaired.
mariadb-check --auto-repair --silent mysql >/dev/null

for bd in pribeza pribeza_pruebas; do
    mariadb -e "DROP DATABASE IF EXISTS $bd; CREATE DATABASE $bd CHARACTER SET utf8mb4 COLLATE utf8mb4_general_ci;"
    for archivo in 01_tablas.sql 02_procedimientos.sql 03_datos.sql; do
        mariadb "$bd" < "$archivo"
    done
done
mariadb -e "DROP DATABASE IF EXISTS pribeza_eventos; CREATE DATABASE pribeza_eventos;"
mariadb pribeza_eventos < 04_eventos.sql

for equipo in localhost %; do
    mariadb -e "CREATE USER IF NOT EXISTS 'pribeza'@'$equipo' IDENTIFIED BY 'pribeza';
                GRANT ALL ON pribeza.* TO 'pribeza'@'$equipo';
                GRANT ALL ON pribeza_pruebas.* TO 'pribeza'@'$equipo';
                GRANT ALL ON pribeza_eventos.* TO 'pribeza'@'$equipo';
                GRANT SELECT ON mysql.proc TO 'pribeza'@'$equipo';
                GRANT FILE ON *.* TO 'pribeza'@'$equipo';"
done
echo "MariaDB listo: bases pribeza y pribeza_pruebas, usuario pribeza/pribeza."
