#!/usr/bin/env bash
# Builds and starts the program under Mono (Xvfb when there is no display), after starting the
# MongoDB stand-in on 127.0.0.1:27017 unless one already listens there. The SES stand-in keeps
# its state in $SES_STANDIN_DIR (default: ./ses-standin beside the program).
set -uo pipefail
cd "$(dirname "$0")"
dotnet build TopEmailMarketing.slnx -nologo -v q || exit 1
started=$(stubs/MongoStandIn/start-if-needed.sh)
cd TopEmailMarketing/bin/Debug/net48
display=(); [ -n "${DISPLAY:-}" ] || display=(xvfb-run -a -s "-screen 0 1400x1000x24")
"${display[@]}" mono TopEmailMarketing.exe
[ -n "$started" ] && kill "$started"
