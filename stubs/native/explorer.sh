#!/bin/sh
# Stand-in for Windows Explorer (explorer.exe), which the power-meter tool src/EPON starts with the
# folder of a saved file. The build puts it beside EPON.exe as explorer.exe; Mono runs it from the
# working directory. It prints what it was asked to open and hands that to xdg-open where there is
# one. Mono splits the folder at its spaces, so the words are joined again.
echo "explorer.exe $*"
if command -v xdg-open >/dev/null; then exec xdg-open "$*"; fi
