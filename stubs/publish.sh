#!/usr/bin/env bash
# Stand-in for the AppLife Update publishing tool: builds ChainedUpdater at each given version, zips each
# build's output as that update's package and writes the update location's Updates.xml.
# Usage: stubs/publish.sh OUTPUT_FOLDER VERSION[:CUSTOMDATA[:SUMMARY]] ...
set -euo pipefail
root=$(cd "$(dirname "$0")/.." && pwd)
mkdir -p "$1"
out=$(cd "$1" && pwd)
shift
build=$(mktemp -d)
{
    echo '<Updates>'
    for spec in "$@"; do
        IFS=: read -r version customData summary <<< "$spec"
        dotnet build "$root/ChainedUpdater/ChainedUpdater.csproj" -nologo -v q -p:Version="$version" -o "$build/$version" >&2
        (cd "$build/$version" && python3 -m zipfile -c "$out/$version.zip" *)
        echo "  <Update Version=\"$version\" Posted=\"$(date +%F)\" File=\"$version.zip\" Size=\"$(stat -c %s "$out/$version.zip")\" CustomData=\"$customData\" UpdateUI=\"CustomUpdater.Updater, CustomUpdater\">${summary:-Version $version}</Update>"
    done
    echo '</Updates>'
} > "$out/Updates.xml"
rm -rf "$build"
