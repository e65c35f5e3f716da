#!/bin/sh
# Runs a command with the stand-ins that setup.sh made, under Xvfb with openbox when there is no screen.
ODBCSYSINI=$(cd "$(dirname "$0")" && pwd)
export ODBCSYSINI
if [ -z "$DISPLAY" ]; then
    exec xvfb-run -a sh -c 'openbox & sleep 1; "$@"' sh "$@"
fi
exec "$@"
