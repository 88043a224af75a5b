#!/usr/bin/env bash
# Stand-in for an installed AutoCAD (the host program is not rebuilt): it leaves what an install leaves
# for ScriptCreator to read, under the folder given as $1 (default: .acad beside this script's parent):
#   registry/  Mono's registry (MONO_REGISTRY_PATH): HKLM\SOFTWARE\Autodesk\AutoCAD\<release>\<product>
#              with the value ProductNameGlob, for "AutoCAD 2024" (R24.3) and "AutoCAD 2025" (R25.0);
#   config/    ApplicationData under Mono (XDG_CONFIG_HOME): Autodesk\<version>\<R number>\fra\Plotters
#              with the plotter "DWG To PDF.pc3" (and, for 2025, "DWG To DWF6.pc3" of its own) and the
#              "Plot Styles" folder (monochrome.CTB, acad.STB).
# It prints the two variables to export.
set -eu
root=$(mkdir -p "${1:-$(dirname "$0")/../.acad}" && cd "${1:-$(dirname "$0")/../.acad}" && pwd)

install_version()
{
    local name=$1 release=$2 product=$3 plotter=${4:-}
    local key="$root/registry/LocalMachine/software/autodesk/autocad/$release/$product"
    mkdir -p "$key"
    printf '<values>\n<value name="ProductNameGlob"\ntype="string">%s</value>\n</values>\n' "$name" > "$key/values.xml"
    local plotters="$root/config/Autodesk/$name/$(echo "$release" | tr r R)/fra/Plotters"
    mkdir -p "$plotters/Plot Styles"
    for pc3 in "DWG To PDF" ${plotter:+"$plotter"}
    do
        echo "stand-in plotter configuration: $pc3" > "$plotters/$pc3.pc3"
    done
    echo "stand-in plot style table" > "$plotters/Plot Styles/monochrome.CTB"
    echo "stand-in plot style table" > "$plotters/Plot Styles/acad.STB"
}

install_version "AutoCAD 2024" r24.3 acad-7101:40c
install_version "AutoCAD 2025" r25.0 acad-8101:40c "DWG To DWF6"

echo "export MONO_REGISTRY_PATH=\"$root/registry\" XDG_CONFIG_HOME=\"$root/config\""
