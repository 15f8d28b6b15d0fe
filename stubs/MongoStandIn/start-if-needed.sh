#!/usr/bin/env bash
# Starts the MongoDB stand-in on 127.0.0.1:27017 unless something already listens there, waits
# until it answers, and prints the pid it started (nothing when it started none).
cd "$(dirname "$0")"
(exec 3<>/dev/tcp/127.0.0.1/27017) 2>/dev/null && exit 0
mono bin/Debug/net48/MongoStandIn.exe 27017 > /tmp/mongo-standin.log 2>&1 &
echo $!
for _ in $(seq 50); do (exec 3<>/dev/tcp/127.0.0.1/27017) 2>/dev/null && break; sleep 0.2; done
