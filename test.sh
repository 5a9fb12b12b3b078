#!/usr/bin/env bash
set -e
dotnet build -o bin
exe=$PWD/bin/Program.exe
cd "$(mktemp -d)"
mkdir m
printf 'ODOL;\0\0\0\1\2\3\4mf\0\2\0\0\0\0\0\x80?\0\0\0@' > m/car.p3d
mono "$exe" m/car.p3d a.p3d b.p3d
[ "$(ls)" = m ]
lod() { printf 'P3DM\x1c\0\0\0\0\1\0\0'; head -c 16 /dev/zero; printf 'TAGG\1#EndOfFile#\0\0\0\0\0'"$1"; }
{ printf 'MLOD\1\1\0\0\2\0\0\0'; lod '\0\0\x80?'; lod '\0\0\0@'; } > want
mono "$exe" m/car.p3d
cmp car_p3dm.p3d want
mono "$exe" m/car.p3d out.p3d
cmp out.p3d want
rm car_p3dm.p3d
HOME=$PWD timeout 60 xvfb-run -a bash -c 'mono "$0" & w=$(xdotool search --sync --name "^Open$" | head -1)
xdotool type --window $w m/car.p3d; xdotool key --window $w Return; wait' "$exe"
cmp car_p3dm.p3d want
