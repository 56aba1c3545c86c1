#!/bin/bash
# Installs what the site needs and starts MariaDB with its setting and the site's login (run as root).
set -e
apt-get update
DEBIAN_FRONTEND=noninteractive apt-get install -y mono-devel mono-fastcgi-server4 nginx-light mariadb-server
printf '[mariadbd]\nold_mode = NO_NULL_COLLATION_IDS\n' > /etc/mysql/mariadb.conf.d/90-alnovio.cnf
service mariadb restart
until mariadb-admin ping; do sleep 1; done
mariadb -e "CREATE USER IF NOT EXISTS alnovio@localhost IDENTIFIED BY 'alnovio'; GRANT ALL ON alnovio.* TO alnovio@localhost"
