#!/bin/bash
# Builds the program and its tests and runs the tests under Xvfb against the local Firebird server.
set -e
cd "$(dirname "$0")/.."
bash scripts/setup.sh
timeout 1800 xvfb-run -a -s "-screen 0 1280x800x24" dotnet test RallaRen.slnx -nologo
