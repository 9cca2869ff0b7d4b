#!/bin/sh
# Builds the launcher, lays the scratch game folder game/ from example/ (what is already there is
# kept, so the choices made persist), puts the dosbox.exe stand-in beside it and starts it there.
set -e
cd "$(dirname "$0")"
dotnet build src/DOSGameLaunch.csproj -nologo -v q
mkdir -p game
[ -f game/setting.txt ] || cp example/setting.txt game/
for conf in $(head -n 1 example/setting.txt); do
    [ -f "game/$conf" ] || cp "$(dosbox -printconf | tail -n 1)" "game/$conf"
done
cp stubs/dosbox.exe game/
cd game
exec mono ../src/bin/Debug/net48/DOSGameLaunch.exe
