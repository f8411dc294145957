#!/usr/bin/env bash
# Builds the site, then serves it at http://127.0.0.1:8080/View/Login.aspx until stopped (Ctrl+C):
# the SQL Server and SMTP stand-ins on the ports that src/Web.config names (mail lands in
# $MAIL_DIR, default ./mail), fastcgi-mono-server4 on 127.0.0.1:9000 and nginx with its own config.
set -euo pipefail
ROOT="$(cd "$(dirname "$0")" && pwd)"
RUN="$ROOT/.run"
MAIL_DIR="${MAIL_DIR:-$ROOT/mail}"

dotnet build "$ROOT/ContratoZennono.csproj" -nologo -v q
rm -rf "$RUN"
mkdir -p "$RUN"

pids=()
stop() {
    kill "${pids[@]}" 2>/dev/null || true
    wait 2>/dev/null || true
}
trap stop EXIT
trap 'exit 0' INT TERM

# The stand-ins listen on the ports that src/Web.config names.
SQL_PORT=$(sed -n 's/.*Data Source=127\.0\.0\.1,\([0-9]*\);.*/\1/p' "$ROOT/src/Web.config")
SMTP_PORT=$(sed -n 's/.*<network host="127\.0\.0\.1" port="\([0-9]*\)".*/\1/p' "$ROOT/src/Web.config")
python3 "$ROOT/stubs/sqlserver.py" "$ROOT/src/App_Data/schema.sql" "$SQL_PORT" & pids+=($!)
python3 "$ROOT/stubs/smtpserver.py" "$MAIL_DIR" "$SMTP_PORT" & pids+=($!)
fastcgi-mono-server4 /applications=/:"$ROOT/src" /socket=tcp:127.0.0.1:9000 & pids+=($!)

cat > "$RUN/nginx.conf" <<EOF
daemon off;
worker_processes 1;
error_log $RUN/error.log;
pid $RUN/nginx.pid;
events { worker_connections 64; }
http {
    access_log off;
    client_body_temp_path $RUN/body;
    fastcgi_temp_path $RUN/fastcgi;
    proxy_temp_path $RUN/proxy;
    uwsgi_temp_path $RUN/uwsgi;
    scgi_temp_path $RUN/scgi;
    server {
        listen 127.0.0.1:8080;
        root $ROOT/src;
        location / {
            include /etc/nginx/fastcgi_params;
            fastcgi_param SCRIPT_FILENAME \$document_root\$fastcgi_script_name;
            fastcgi_param PATH_INFO "";
            fastcgi_pass 127.0.0.1:9000;
        }
    }
}
EOF
nginx -p "$RUN" -c "$RUN/nginx.conf" & pids+=($!)
echo "Serving http://127.0.0.1:8080/View/Login.aspx (Ctrl+C stops)"
wait
