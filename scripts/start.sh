#!/usr/bin/env bash
# Builds the program and starts it against the local MariaDB, with the stand-in IMDb site.
set -e
. "$(dirname "$0")/env.sh"
dotnet build "$ROOT/src/myVideoDB.csproj" -nologo -v q
http_proxy=$IMDB_PROXY no_proxy= exec mono "$ROOT/src/bin/Debug/net48/myVideoDB.exe"
