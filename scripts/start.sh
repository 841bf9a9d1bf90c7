#!/usr/bin/env bash
# Builds the EFT System, starts MariaDB on 127.0.0.1:3306 (data under .data/) unless one answers
# there, loads the schema and runs the main window.
set -e
cd "$(dirname "$0")/.."
source scripts/mariadb.sh
dotnet build EFTFPX.sln -v q -nologo
start_db 3306 "$PWD/.data"
cd EFTFPX.MainCenter/src/bin/Debug
MONO_IOMAP=all exec mono EFTFPX.MainCenter.exe
