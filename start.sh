#!/bin/sh
# PIVOINE : lance le programme comme un utilisateur, sous Mono, avec le remplaçant du serveur ePOP
# (stubs/EpopServeur) à l'écoute sur http://127.0.0.1:8642/ ; les fichiers reçus vont dans $EPOP_RECUS.
set -e
cd "$(dirname "$0")"
[ -f TraitementRPS/bin/Debug/net48/TraitementRPS.exe ] || dotnet build Pivoine.slnx
EPOP_RECUS=${EPOP_RECUS:-$HOME/epop-recus}
mkdir -p "$EPOP_RECUS"
mono stubs/EpopServeur/bin/Debug/net48/EpopServeur.exe "$EPOP_RECUS" http://127.0.0.1:8642/ &
SERVEUR=$!
trap 'kill $SERVEUR 2>/dev/null' EXIT
cd TraitementRPS/bin/Debug/net48
if [ -n "$DISPLAY" ]; then
    LANG=fr_FR.UTF-8 MONO_IOMAP=all mono TraitementRPS.exe
else
    LANG=fr_FR.UTF-8 MONO_IOMAP=all xvfb-run -a mono TraitementRPS.exe
fi
