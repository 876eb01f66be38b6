#!/usr/bin/env bash
# Installs what the project needs on a clean Debian machine (as root), starts MariaDB, creates the
# database, its user and its schema, builds everything and runs the tests under Mono.
set -euo pipefail
cd "$(dirname "$0")"
export MONO_IOMAP=all
if ! dpkg -s mono-devel mariadb-server >/dev/null 2>&1
then
    apt-get update -q
    DEBIAN_FRONTEND=noninteractive apt-get install -y -q mono-devel mariadb-server
fi
service mariadb start
mysql -e "CREATE DATABASE IF NOT EXISTS WindowsSoftwareSample;
    CREATE USER IF NOT EXISTS 'sample'@'localhost' IDENTIFIED BY 'sample';
    GRANT ALL ON WindowsSoftwareSample.* TO 'sample'@'localhost';"
mysql WindowsSoftwareSample < src/schema.sql
dotnet build -c Release example/Example.csproj
dotnet build -c Release tests/Tests.csproj

cd tests/bin/Release/net48
rm -f results.xml
mono "${NUGET_PACKAGES:-$HOME/.nuget/packages}/xunit.runner.console/2.9.3/tools/net48/xunit.console.exe" Tests.dll -xml results.xml || true
# The counts of the test assembly, from the first element of the results that carries them.
count()
{
    grep -o " $1=\"[0-9]*\"" results.xml 2>/dev/null | head -1 | tr -dc 0-9 || true
}
passed=$(count passed)
failed=$(count failed)
errors=$(count errors)
failed=$(( ${failed:-1} + ${errors:-0} ))
echo "${passed:-0} passed, $failed failed"
[ "$failed" -eq 0 ]
