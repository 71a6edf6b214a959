#!/usr/bin/env bash
# Starts the example host with the wizard, after `dotnet build SettingWizard.slnx`.
# Each run gets a fresh registry (HKLM) loaded from the capability seed in registry/ and a fresh
# folder for the stand-ins' state; both are printed. The arguments go to the host (-a"name", -x).
# The UI language is ja_JP.UTF-8, under which every page shows, unless WIZARD_LANG names another.
# Without a display it runs under Xvfb.
set -eu
here=$(cd "$(dirname "$0")" && pwd)
run=$(mktemp -d /tmp/settingwizard-run.XXXXXX)
cp -r "$here/registry" "$run/registry"
# The content folder tool's path in the seed points at its stand-in.
sed -i "s#@STUBS@#$(dirname "$here")/stubs#" "$run/registry/LocalMachine/software/sony corporation/pelvovan content folder setting/values.xml"
mkdir -p "$run/stubs"
export MONO_REGISTRY_PATH="$run/registry" SETTINGWIZARD_STUBS="$run/stubs" MONO_IOMAP=all
export LANG="${WIZARD_LANG:-ja_JP.UTF-8}"
echo "registry: $MONO_REGISTRY_PATH, stand-ins' state: $SETTINGWIZARD_STUBS" >&2
if [ -n "${DISPLAY:-}" ]; then
    exec mono "$here/bin/Debug/net48/Example.exe" "$@"
fi
exec xvfb-run -a mono "$here/bin/Debug/net48/Example.exe" "$@"
