#!/bin/bash
# Starts the validation utility: builds it (with the service object and the scanner device
# stand-in libHydraSO.so beside it), points the registry values the code reads at the settings
# file and the POS configuration file shipped in the repo, and runs it under mono (through Xvfb
# when there is no display). Scans: append lines to stubs/HydraSO/scanner-input.txt.
set -e
cd "$(dirname "$0")"
ROOT="$(pwd)"
dotnet build ValidationUtility/ValidationUtility.csproj -nologo -v q
csharp -e "
var k = Microsoft.Win32.Registry.LocalMachine.CreateSubKey(@\"SOFTWARE\\POS4NET\");
k.SetValue(\"HoneywellConfig\", \"$ROOT/ScannerSO/Config.xml\"); k.Close();
k = Microsoft.Win32.Registry.LocalMachine.CreateSubKey(@\"SOFTWARE\\POSfor.NET\");
k.SetValue(\"Configuration\", \"$ROOT/stubs/PointOfService/Configuration.xml\"); k.Close();"
cd ValidationUtility/bin/Debug/net48
# Help > Validation Utility Help opens the help file in the viewer mono's Help.ShowHelp starts
export MONO_HELP_VIEWER="${MONO_HELP_VIEWER:-xchm}"
if [ -z "$DISPLAY" ]; then
    exec xvfb-run -a mono ValidationUtility.exe "$@"
else
    exec mono ValidationUtility.exe "$@"
fi
