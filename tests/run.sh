#!/bin/bash
# Builds the program into a temporary folder, writes files beside it and checks the names it lists.
cd "$(dirname "$0")/.."
d=$(mktemp -d)
trap 'rm -rf "$d"' EXIT
dotnet build -o "$d" >/dev/null || exit 1
pass=0 fail=0
check() { # id, expected names sorted
  got=$(echo "$1" | "$d/tilesetchecker" | grep -o $'\t.*' | cut -c2- | sort | xargs)
  if [ "$got" = "$2" ]; then pass=$((pass+1)); else fail=$((fail+1)); echo "FAIL id $1: got '$got', want '$2'"; fi
}
f() { printf "123456789$2" > "$d/$1"; }
f a.dat '\007'; f b.dat '\007'; f c.dat '\010'; f x.txt '\007'
f e.dat '\377'; printf ab > "$d/s.dat"
check 7 'a.dat b.dat'
check 255 e.dat
check 256 ''
check $'abc\n\n7' 'a.dat b.dat'
echo "$pass passed, $fail failed"
[ $fail = 0 ]
