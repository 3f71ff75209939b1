#!/usr/bin/env bash
# Installs what is missing, starts MariaDB, Xvfb and the stand-in IMDb site, builds, and runs the
# tests under Mono with xunit's console runner.
set -e
. "$(dirname "$0")/env.sh"
dotnet build "$ROOT/tests/myVideoDB.Tests/myVideoDB.Tests.csproj" -nologo -v q
runner=$(ls -d "${NUGET_PACKAGES:-$HOME/.nuget/packages}"/xunit.runner.console/2.4.1/tools/net472/xunit.console.exe)
set +e
http_proxy=$IMDB_PROXY no_proxy= mono "$runner" "$ROOT/tests/myVideoDB.Tests/bin/Debug/net48/myVideoDB.Tests.dll" -parallel none "$@" | tee /tmp/myvideodb-tests.log
status=${PIPESTATUS[0]}
set -e
summary=$(grep -o 'Total: [0-9]*, Errors: [0-9]*, Failed: [0-9]*, Skipped: [0-9]*' /tmp/myvideodb-tests.log | tail -1)
if [ -n "$summary" ]; then
  read -r total errors failed skipped <<<"$(echo "$summary" | tr -dc '0-9 ' | tr -s ' ')"
  echo "$((total - errors - failed - skipped)) passed, $((errors + failed)) failed, $skipped skipped"
fi
exit "$status"
