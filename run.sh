#!/usr/bin/env bash
# bash run.sh test   installs what is missing, starts MariaDB, loads db/db_DraveRa.sql, builds and runs the tests
# bash run.sh start  the same install and database, then serves the API at http://127.0.0.1:8080/api/...
set -euo pipefail
cd "$(dirname "$0")"
web=$PWD/src/EltaTra
export DEBIAN_FRONTEND=noninteractive
if ! dpkg -s mono-devel mariadb-server mono-fastcgi-server4 nginx-light >/dev/null 2>&1; then
  apt-get update -qq
  apt-get install -y -qq mono-devel mariadb-server mono-fastcgi-server4 nginx-light >/dev/null
fi
service mariadb start
mysql < db/db_DraveRa.sql
case "${1:-}" in
  test)
    dotnet test tests/EltaTra.Tests ;;
  start)
    dotnet build "$web"
    conf=$(mktemp)
    cat > "$conf" <<NGINX
events {}
http {
  server {
    listen 127.0.0.1:8080;
    location / {
      root $web;
      fastcgi_pass 127.0.0.1:9000;
      include /etc/nginx/fastcgi_params;
      fastcgi_param PATH_INFO "";
      fastcgi_param SCRIPT_FILENAME \$document_root\$fastcgi_script_name;
    }
  }
}
NGINX
    nohup fastcgi-mono-server4 /applications=/:"$web" /socket=tcp:127.0.0.1:9000 >/dev/null 2>&1 &
    nginx -c "$conf"
    echo "EltaTra: http://127.0.0.1:8080/api/menu" ;;
  *)
    echo "usage: bash run.sh test|start" >&2; exit 2 ;;
esac
