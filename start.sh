#!/bin/bash
# Builds everything, starts the stand-in for the upload and TOD services (stubs/ServiceStub) on
# 127.0.0.1, points the program's settings at it and starts the program under Xvfb, with openbox as
# window manager and trayer as system tray (the tray must be there before the program docks its icon).
# PORT picks the stand-in's port (8731 when unset).
set -e
cd "$(dirname "$0")"
PORT=${PORT:-8731}
BIN=src/TPDUploader/bin/Debug/net48
dotnet build TPDUploader.sln -nologo -v q
mono stubs/ServiceStub/bin/Debug/net48/ServiceStub.exe "$PORT" &
STUB=$!
trap "kill $STUB" EXIT
python3 - "$BIN/TPDUploader.exe.config" "http://127.0.0.1:$PORT/" <<'PY'
import sys
from xml.dom import minidom
cfg, url = sys.argv[1:]
doc = minidom.parse(cfg)
root = doc.documentElement
found = root.getElementsByTagName('appSettings')
app = found[0] if found else root.appendChild(doc.createElement('appSettings'))
for key in ('TPDServiceUrl', 'TODServiceUrl'):
    add = [a for a in app.getElementsByTagName('add') if a.getAttribute('key') == key]
    add = add[0] if add else app.appendChild(doc.createElement('add'))
    add.setAttribute('key', key)
    add.setAttribute('value', url)
open(cfg, 'w').write(doc.toxml())
PY
MONO_IOMAP=all xvfb-run -a -s "-screen 0 1024x768x24" sh -c "openbox & trayer --edge top --align left & sleep 1; exec mono $BIN/TPDUploader.exe"
