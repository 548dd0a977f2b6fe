#!/bin/sh
# Stand-in for an emulator: prints the rom path it was given and runs until it is ended.
echo "$1"
while :; do sleep 1; done
