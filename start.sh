#!/usr/bin/env bash
# Builds, starts the SQL Server stand-in on 127.0.0.1:1433 (login sa, password StandIn#1, data
# folder data/ holding the database QCDAO_MAIN), then runs the program under Mono with the
# arguments given (/Ex:<job name>, /ALL). The stand-in stops when the program ends.
set -u
cd "$(dirname "$0")"
dotnet build src/UnityDBTool -nologo -v q && dotnet build stubs/SqlServer -nologo -v q || exit 1
mkdir -p data
[ -e data/QCDAO_MAIN.mdf ] || echo "QCDAO_MAIN sample content" > data/QCDAO_MAIN.mdf
listening() { (exec 3<>/dev/tcp/127.0.0.1/1433) 2>/dev/null; }
if ! listening; then # one already started (by a running program) is used as it is
  mono stubs/SqlServer/bin/Debug/net48/SqlServerStub.exe --port 1433 --data data --login sa --password 'StandIn#1' &
  stub=$!
  trap 'kill $stub 2>/dev/null' EXIT
  for i in $(seq 50); do listening && break; sleep 0.2; done
fi
MONO_IOMAP=all mono src/UnityDBTool/bin/Debug/net48/UnityDBTool.exe "$@"
