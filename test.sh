#!/bin/sh
# PIVOINE : installe ce qui manque (paquets Debian), construit la solution et lance les tests
# sous Mono et Xvfb, avec des dossiers ApplicationData / LocalApplicationData temporaires.
set -e
cd "$(dirname "$0")"
manquants=""
for p in mono-complete xvfb xauth libsqlite3-0; do
    dpkg -s "$p" >/dev/null 2>&1 || manquants="$manquants $p"
done
if [ -n "$manquants" ]; then
    SUDO=""; [ "$(id -u)" = 0 ] || SUDO=sudo
    $SUDO apt-get update
    DEBIAN_FRONTEND=noninteractive $SUDO apt-get install -y $manquants
fi
dotnet build Pivoine.slnx
T=$(mktemp -d)
XDG_CONFIG_HOME=$T/config XDG_DATA_HOME=$T/data LANG=fr_FR.UTF-8 MONO_IOMAP=all DOTNET_CLI_UI_LANGUAGE=en \
    xvfb-run -a dotnet test tests/Pivoine.Tests.csproj --no-build "$@"
