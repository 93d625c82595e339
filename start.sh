#!/usr/bin/env bash
# Starts the program: the company server stand-in (stubs/CompanyServer) on 127.0.0.1:8080, the address that
# App.config's MineTecMainDomain names, then MineTec.CommunicationModule.exe under Mono, signed in as the user
# the stand-in seeds. Usage: ./start.sh [company user password]   (default: test admin admin123)
set -euo pipefail
cd "$(dirname "$0")"
PORT=8080
APP=MineTec.CommunicationModule/bin/Debug/MineTec.CommunicationModule.exe
SERVER=stubs/CompanyServer/bin/Debug/CompanyServer.exe
if [ ! -f "$APP" ] || [ ! -f "$SERVER" ]; then
  dotnet build MineTec.sln
fi
export MONO_IOMAP=all
# with no sound card, Mono's SoundPlayer spins for ever on every prompt sound: ALSA gets a silent device
if [ ! -e /dev/snd ] && [ -z "${ALSA_CONFIG_PATH:-}" ]; then
  export ALSA_CONFIG_PATH="${TMPDIR:-/tmp}/minetec-asound.conf"
  echo 'pcm.!default { type null }' > "$ALSA_CONFIG_PATH"
fi

mono "$SERVER" "$PORT" &
SERVER_PID=$!
trap 'kill "$SERVER_PID" 2>/dev/null || true' EXIT
for _ in $(seq 1 100); do
  (exec 3<>"/dev/tcp/127.0.0.1/$PORT") 2>/dev/null && break
  sleep 0.2
done

# a company domain remembered from a stand-in on another port would send the sign-in there
rm -f "$HOME"/MineTecSoftware/MineTecData/*/*.cdat

RUN=(mono "$APP" "${1:-test}" "${2:-admin}" "${3:-admin123}")
if [ -z "${DISPLAY:-}" ]; then
  xvfb-run -a "${RUN[@]}"
else
  "${RUN[@]}"
fi
