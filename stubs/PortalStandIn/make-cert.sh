#!/usr/bin/env bash
# Makes the portal stand-in's HTTPS certificate for 127.0.0.1 and adds it to this machine's trusted
# certificates (run as root). Does nothing when it is already there.
set -e
crt=/usr/local/share/ca-certificates/portal-standin.crt
key=/etc/ssl/private/portal-standin.key
[ -f "$crt" ] && [ -f "$key" ] && exit 0
command -v openssl >/dev/null && command -v update-ca-certificates >/dev/null || { apt-get update -qq && apt-get install -y -qq openssl ca-certificates >/dev/null; }
mkdir -p /etc/ssl/private /usr/local/share/ca-certificates
openssl req -x509 -newkey rsa:2048 -nodes -days 3650 -subj "/CN=127.0.0.1" \
  -addext "subjectAltName=IP:127.0.0.1,DNS:localhost" -addext "basicConstraints=critical,CA:TRUE" \
  -keyout "$key" -out "$crt" 2>/dev/null
chmod 644 "$key"
update-ca-certificates >/dev/null
