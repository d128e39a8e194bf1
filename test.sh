#!/bin/bash
p=$(python3 -c 'import socket as s;print(s.create_server(("",0)).getsockname()[1])')
python3 -m http.server -b 127.0.0.1 -d stubs/device $p &
trap "kill $!" EXIT
dotnet run -- localhost:$p | grep -x '2 - scan - Scan'
