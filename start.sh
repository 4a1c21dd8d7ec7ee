#!/usr/bin/env bash
# Builds the program and starts it under Mono. The registry folder starts as a copy of the sample
# in stubs/registry, made the first time only, so that the program's changes survive a restart.
set -e
cd "$(dirname "$0")"
dotnet build src/ContextMenuTuner.csproj -nologo -v quiet
export MONO_REGISTRY_PATH="${MONO_REGISTRY_PATH:-$HOME/.contextmenutuner/registry}"
if [ ! -d "$MONO_REGISTRY_PATH" ]; then
  mkdir -p "$(dirname "$MONO_REGISTRY_PATH")"
  cp -r stubs/registry "$MONO_REGISTRY_PATH"
fi
exec mono src/bin/Debug/net48/ContextMenuTuner.exe "$@"
