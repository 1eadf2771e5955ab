#!/bin/bash
# Runs each case under Mono in a new folder standing in for drive C:.
dotnet build -nologo -v q || exit 1
exe=$PWD/bin/Debug/net48/ConsoleApp2.exe base=$(mktemp -d) p=0 f=0
run() {
  cd "$(mktemp -d -p "$base")" && mkdir -p a/b && echo one >a/x && echo two >a/b/y &&
    zip -qrm 'c:\coddgpwebview.zip' a && "$@" && out=$(mono "$exe"); rc=$?
}
ok() { if [ $? = 0 ]; then p=$((p+1)); else f=$((f+1)); echo "FAIL: $1: $out"; fi; }

run true
[ "$out" = $'Starting\nCompleted' ] && [ "$(cat 'c:\/a/x' 'c:\/a/b/y')" = $'one\ntwo' ]; ok install
echo old >'c:\/a/x' && out=$(mono "$exe")
[ "$out" = $'Starting\nCompleted' ] && [ "$(cat 'c:\/a/x')" = one ]; ok rerun
run touch 'C:\coddgpwebview\coddgp-console\WindowsFormsApp1.exe'
[ -z "$out" ] && [ ! -e 'c:\' ]; ok installed
run rm 'c:\coddgpwebview.zip'
[ $rc = 0 ] && [[ $out = Starting$'\n'*FileNotFoundException* ]]; ok missing-archive

rm -rf "$base"
echo "$p passed, $f failed"
[ $f = 0 ]
