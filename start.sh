#!/usr/bin/env bash
# Builds and starts the program under Mono (Xvfb when there is no display), after starting the
# MongoDB stand-in on 127.0.0.1:27017 unless one already listens there. The SES stand-in keeps
# its state in $SES_STANDIN_DIR (default: ./ses-standin beside the program).
set -uo pipefail
cd "$(dirname "$0")"
dotnet build TopEmailMarketing.slnx -nologo -v q || exit 1
started=""
if ! (exec 3<>/dev/tcp/127.0.0.1/27017) 2>/dev/null; then
    mono stubs/MongoStandIn/bin/Debug/net48/MongoStandIn.exe 27017 > /tmp/mongo-standin.log 2>&1 &
    started=$!
fi
cd 002_TopEmailMarketing/bin/Debug/net48
display=(); [ -n "${DISPLAY:-}" ] || display=(xvfb-run -a -s "-screen 0 1400x1000x24")
"${display[@]}" mono TopEmailMarketing.exe
[ -n "$started" ] && kill "$started"
