#!/usr/bin/env bash
# Starts the TorroVo server stand-in and the Word stand-in with the add-in loaded (build first:
# ./test.sh or dotnet build ZenreTix.sln). In the ribbon's Connect dialog, enter the server's
# address http://127.0.0.1:<port>/ (port: the first argument, 8085 if none).
set -euo pipefail
cd "$(dirname "$0")"
port="${1:-8085}"
export AWS_EC2_METADATA_DISABLED=true MONO_IOMAP=all
mono stubs/TorroVoServer/bin/Debug/net48/TorroVoServer.exe "$port" &
server=$!
trap 'kill "$server"' EXIT
# The add-in's local mode ("Local") names its tenant by the TenantId setting: the server data's
# Riverside tenant, unless TenantId is set.
TenantId="${TenantId:-59227301-507a-4f34-b2e2-5394dbda118b}" mono stubs/WordHost/bin/Debug/net48/WordHost.exe
