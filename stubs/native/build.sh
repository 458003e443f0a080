#!/bin/sh
# Builds the native stand-ins (stubs/native/*.c) into OUTDIR/lib<name>.so with gcc.
# Usage: stubs/native/build.sh OUTDIR
# They are mapped to the Windows DLL names by <dllmap> lines in the program's App.config.
set -e
out="${1:?usage: build.sh OUTDIR}"
here="$(cd "$(dirname "$0")" && pwd)"
mkdir -p "$out"
for name in kernel32 user32 advapi32 POSDLL MCS_SR dcrf32 sms MDP API_COM; do
    extra=""
    [ "$name" = user32 ] && extra="-ldl"
    gcc -shared -fPIC -O2 -Wall -fvisibility=hidden -o "$out/lib$name.so" "$here/$name.c" $extra
done
