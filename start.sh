#!/bin/bash
# Serves the built site on http://127.0.0.1:${1:-8080}/: nginx in front of fastcgi-mono-server4.
cd "$(dirname "$0")"
port=${1:-8080}
run=/tmp/alnovio-$port
mkdir -p $run
cat > $run/nginx.conf <<END
pid $run/nginx.pid; error_log $run/error.log; daemon off;
events {}
http {
  access_log off; client_body_temp_path $run; fastcgi_temp_path $run;
  proxy_temp_path $run; uwsgi_temp_path $run; scgi_temp_path $run;
  server {
    listen 127.0.0.1:$port; root $PWD;
    location / { include /etc/nginx/fastcgi_params; fastcgi_param PATH_INFO ""; fastcgi_pass 127.0.0.1:$((port + 1000));
      fastcgi_param SCRIPT_FILENAME \$document_root\$fastcgi_script_name; }
  }
}
END
trap 'kill $(jobs -p)' EXIT
trap exit TERM INT
fastcgi-mono-server4 --applications=/:$PWD --socket=tcp:127.0.0.1:$((port + 1000)) &
nginx -c $run/nginx.conf &
wait
