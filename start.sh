#!/usr/bin/env bash
# Starts the site at http://127.0.0.1:$PORT/ (8080 unless set): builds it, makes its database from the
# schema when it is missing, runs fastcgi-mono-server4 on the site folder ($SITE, site/ unless set) and
# nginx in front of it with Basic sign-in (stubs/users.htpasswd). Ctrl-C stops both.
set -e
root=$(cd "$(dirname "$0")" && pwd)
site=${SITE:-$root/site}
port=${PORT:-8080}
fastcgi_port=${FASTCGI_PORT:-9000}
dotnet build "$root/site" --nologo -v q
[ -f "$site/App_Data/Takeaway.sdf" ] || sqlite3 "$site/App_Data/Takeaway.sdf" < "$site/App_Data/Takeaway.sql"
run=$(mktemp -d)
cat > "$run/nginx.conf" <<CONF
daemon off;
pid $run/nginx.pid;
error_log stderr;
events {}
http {
    access_log off;
    server {
        listen 127.0.0.1:$port;
        root $site;
        auth_basic "Contoso's Takeorder System";
        auth_basic_user_file $root/stubs/users.htpasswd;
        location / {
            include /etc/nginx/fastcgi_params;
            fastcgi_param PATH_INFO "";
            fastcgi_param SCRIPT_FILENAME \$document_root\$fastcgi_script_name;
            fastcgi_index Default.aspx;
            fastcgi_pass 127.0.0.1:$fastcgi_port;
        }
    }
}
CONF
trap exit INT TERM
trap 'kill $(jobs -p) 2>/dev/null; rm -rf "$run"' EXIT
fastcgi-mono-server4 /applications=/:"$site" /socket=tcp:127.0.0.1:$fastcgi_port &
nginx -p "$run" -c "$run/nginx.conf" &
echo "Takeorder: http://127.0.0.1:$port/ (Ctrl-C stops it)"
wait
