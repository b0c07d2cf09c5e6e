#!/usr/bin/env bash
# Starts the portal stand-in on https://127.0.0.1:5443, runs the example against it, then stops it.
set -e
cd "$(dirname "$0")/.."
bash stubs/PortalStandIn/make-cert.sh
dotnet build stubs/PortalStandIn -v q -nologo >/dev/null
dotnet run --no-build --project stubs/PortalStandIn -- --urls https://127.0.0.1:5443 >/tmp/portal-standin.log 2>&1 &
portal=$!
trap 'kill $portal' EXIT
until (exec 3<>/dev/tcp/127.0.0.1/5443) 2>/dev/null; do sleep 1; done
PORTAL_BASE_URL=https://127.0.0.1:5443/ dotnet run --project examples/Example
