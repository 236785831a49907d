#!/usr/bin/env bash
# Builds if needed, starts the servers' stand-in on 127.0.0.1 with the sample data, and runs the app on the device stand-in.
# --offline starts the device offline; --server-down points the hosts setting at the port but starts no server there.
set -e
cd "$(dirname "$0")"
for project in stubs/Device/Device.csproj stubs/Server/Server.csproj; do
    out=$(dotnet build "$project" -nologo -v q 2>&1) || { echo "$out" >&2; exit 1; }
done
port=${PORT:-8090}
export STANDIN_HOSTS="newsportal.example=127.0.0.1:$port pritero.example=127.0.0.1:$port"
if [ "$1" = "--server-down" ]; then
    shift
else
    dotnet stubs/Server/bin/Debug/net10.0/Server.dll "$port" stubs/Server/sample >/dev/null &
    server=$!
    trap 'kill $server 2>/dev/null' EXIT
    until (exec 3<>/dev/tcp/127.0.0.1/"$port") 2>/dev/null; do
        kill -0 $server 2>/dev/null || { echo "the servers' stand-in did not start on port $port" >&2; exit 1; }
        sleep 0.2
    done
fi
dotnet stubs/Device/bin/Debug/net10.0/Device.dll "$@"
