#!/usr/bin/env bash
# Builds the manager and the game's stand-in, lays out run/ and starts the window from there.
set -e
cd "$(dirname "$0")/.."
dotnet build src/LS15Verwalter.csproj -nologo -v q
dotnet build stubs/FarmingSimulator2015/FarmingSimulator2015.csproj -nologo -v q
games="$HOME/My Games/FarmingSimulator2015" # the Documents folder is $HOME under Mono
mkdir -p "$games" run/game
[ -f "$games/gameSettings.xml" ] || cp stubs/gameSettings.xml "$games/"
cp stubs/FarmingSimulator2015/bin/Debug/net48/FarmingSimulator2015.exe run/game/
echo "Installation folder to enter in the settings tab: $(pwd)/run/game"
cd run
MONO_IOMAP=all exec mono ../src/bin/Debug/net48/LS15Verwalter.exe
