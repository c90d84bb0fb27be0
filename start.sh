#!/usr/bin/env bash
# Starts Webradio2 under Mono with the stand-ins of stubs/: the directory and stations stand-in
# on 127.0.0.1:$PORT (the program reaches it as its HTTP proxy), the encoders linked to Debian's
# lame and oggenc, and the font mapping. Needs a DISPLAY; without one, run it as:
# xvfb-run -a ./start.sh
set -e
top=$(cd "$(dirname "$0")" && pwd)
out="$top/src/bin/Debug/net48"
PORT=${PORT:-8089}
dotnet build "$top/src" -v q -nologo >/dev/null
dotnet build "$top/stubs/Directory" -v q -nologo >/dev/null
mkdir -p "$out/encoders"
ln -sf "$(command -v lame)" "$out/encoders/lame.exe"
ln -sf "$(command -v oggenc)" "$out/encoders/oggenc2.exe"
mono "$top/stubs/Directory/bin/Debug/net48/DirectoryServer.exe" "$PORT" &
server=$!
trap 'kill $server 2>/dev/null' EXIT
export MONO_IOMAP=all FONTCONFIG_FILE="$top/stubs/fonts.conf" http_proxy="http://127.0.0.1:$PORT"
mono "$out/Webradio2.exe"
