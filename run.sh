#!/usr/bin/env bash
# Starts garveRix: copies the shipped User/ folder into the user data folder where it is missing,
# then runs the program under Mono.
set -e
cd "$(dirname "$0")"
data="${XDG_CONFIG_HOME:-$HOME/.config}/Melvebex"
[ -d "$data/User" ] || { mkdir -p "$data"; cp -r User "$data/"; }
[ -f src/bin/Debug/net48/garveRix.exe ] || dotnet build src/garveRix.csproj
MONO_IOMAP=all exec mono src/bin/Debug/net48/garveRix.exe "$@"
