#!/usr/bin/env bash
# norvevik on Linux: bash run.sh test   installs what is missing, then builds and runs all tests
#                    bash run.sh start  starts the program with its services and stand-ins
set -e
cd "$(dirname "$0")"
export MONO_IOMAP=all

setup() {
    local need=""
    for pkg in mono-complete xvfb xauth mariadb-server gcc cups printer-driver-cups-pdf openssl; do
        dpkg -s "$pkg" >/dev/null 2>&1 || need="$need $pkg"
    done
    if [ -n "$need" ]; then
        apt-get update
        DEBIAN_FRONTEND=noninteractive apt-get install -y $need
    fi
    # MariaDB, with root's password as written in src/mysql.cs, and the program's database.
    mariadb -e "select 1" >/dev/null 2>&1 || service mariadb start
    mariadb -e "ALTER USER 'root'@'localhost' IDENTIFIED VIA mysql_native_password USING PASSWORD('YOUR_PASSWORD') OR unix_socket;"
    if ! mariadb -e "use norvevik" 2>/dev/null; then
        mariadb -e "create database norvevik" && mariadb norvevik < src/schema.sql
    fi
    # The SMS gateway stand-in's HTTPS certificate, made once and trusted by Mono. Its name is
    # its own, as cert-sync drops a new certificate whose name an older one has.
    if [ ! -f stubs/smsgateway/cert.pem ]; then
        openssl req -x509 -newkey rsa:2048 -nodes -days 3650 -subj "/O=SMS gateway stand-in $(openssl rand -hex 4)/CN=127.0.0.1" \
            -addext subjectAltName=IP:127.0.0.1 \
            -keyout stubs/smsgateway/key.pem -out stubs/smsgateway/cert.pem 2>/dev/null
    fi
    cert-sync --quiet --user stubs/smsgateway/cert.pem
    # Printer stand-in: CUPS with a PDF printer (files land in ~/PDF or /var/spool/cups-pdf).
    pgrep -x cupsd >/dev/null || cupsd
    if ! lpstat -p PDF >/dev/null 2>&1; then
        lpadmin -p PDF -v cups-pdf:/ -E -P /usr/share/ppd/cups-pdf/CUPS-PDF_opt.ppd
        lpadmin -d PDF
    fi
}

case "$1" in
test)
    setup
    xvfb-run -a dotnet test tests/norvevik.Tests
    ;;
start)
    setup
    dotnet build src
    # SMS gateway stand-in with the seeded config's account, and the update server stand-in.
    python3 stubs/smsgateway/smsgateway.py --port 8766 --userid admin --account admin --password admin \
        --balance 100 --log /tmp/norvevik-sms.jsonl &
    python3 -m http.server 8765 --bind 127.0.0.1 --directory stubs/update >/dev/null 2>&1 &
    trap 'kill $(jobs -p) 2>/dev/null' EXIT
    sleep 1
    if [ -n "$DISPLAY" ]; then
        mono src/bin/Debug/net48/norvevik.exe
    else
        xvfb-run -a -s "-screen 0 1280x900x24" mono src/bin/Debug/net48/norvevik.exe
    fi
    ;;
*)
    echo "usage: bash run.sh test|start" >&2
    exit 2
    ;;
esac
