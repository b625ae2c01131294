#!/bin/sh
# Starts the program in the current folder, where it keeps PPWData.dat and PPW.xml.
here=$(cd "$(dirname "$0")" && pwd)
FONTCONFIG_FILE="$here/fonts.conf" exec mono "$here/src/bin/Release/net48/PocketPasswordWallet.exe"
