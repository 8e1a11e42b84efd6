#!/usr/bin/env bash
# Runs the program with its servers on this machine: builds, makes the web folder, starts the web server
# (updates and sign-in) and the game server on local ports, runs the player twice over one persistent
# folder (the first start updates, the second finds nothing to download), then stops the servers.
# During the first run the game server is stopped and started again, to show the reconnects.
# Usage: stubs/run.sh [SECONDS]   the first start's length (90 s); settings: WEB_PORT, GAME_PORT (free ports by
# default), STOP_AT and RESTART_AT (10 and 60 s into the first start).
set -euo pipefail
cd "$(dirname "$0")/.."
seconds=${1:-90}
free_port() { python3 -c 'import socket; s = socket.socket(); s.bind(("127.0.0.1", 0)); print(s.getsockname()[1])'; }
web_port=${WEB_PORT:-$(free_port)}
game_port=${GAME_PORT:-$(free_port)}
stop_at=${STOP_AT:-10}
restart_at=${RESTART_AT:-60}
work=$(mktemp -d)
pids=()
cleanup()
{
    for p in "${pids[@]}"; do kill "$p" 2>/dev/null || true; done
    [ -f "$work/game.pid" ] && kill "$(cat "$work/game.pid")" 2>/dev/null || true
    rm -rf "$work"
}
trap cleanup EXIT

dotnet build stubs/UnityPlayer/UnityPlayer.csproj -nologo -v q
dotnet build stubs/GameServer/GameServer.csproj -nologo -v q
python3 stubs/WebServer/make_web.py "$work/web"

python3 -u -m http.server "$web_port" --bind 127.0.0.1 --directory "$work/web" > >(sed -u 's/^/web server: /') 2>&1 &
pids+=($!)
start_game() { mono stubs/GameServer/bin/Debug/net48/GameServer.exe --port "$game_port" & echo $! > "$work/game.pid"; }
start_game
sleep 1

export GAME_UPDATE_URL=http://127.0.0.1:$web_port/update
export GAME_UPDATE_PACKAGE_URL=http://127.0.0.1:$web_port/update
export GAME_LOGIN_URL=http://127.0.0.1:$web_port/login
export GAME_SERVER_HOST=127.0.0.1
export GAME_SERVER_PORT=$game_port
player="mono stubs/UnityPlayer/bin/Debug/net48/UnityPlayer.exe --persistent $work/persistent"

( sleep "$stop_at"; echo "run.sh: game server stopped"; kill "$(cat "$work/game.pid")"
  sleep $((restart_at - stop_at)); echo "run.sh: game server started again"; start_game ) &
pids+=($!)
echo "run.sh: first start, $seconds s"
$player --seconds "$seconds"
echo "run.sh: second start, 10 s"
$player --seconds 10
