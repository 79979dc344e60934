#!/bin/sh
# Puts the administration settings where XmlAdminSettings (part 031) looks for them: the common
# application data folder (/usr/share under Mono), the folder named in XmlAdminSettings.cs, LVCT.
set -e
cd "$(dirname "$0")/.."
folder=$(sed -n 's/.*CommonApplicationData) + @"\\\([^\\]*\)\\" + software.*/\1/p' src/RaltaLia/SoltaDex/XmlAdminSettings.cs)
target="/usr/share/$folder/LVCT"
mkdir -p "$target"
cp data/AdminSettings.xml "$target/AdminSettings.xml"
echo "$target/AdminSettings.xml"
