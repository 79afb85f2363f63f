#!/usr/bin/env bash
# TZ is set so that London's hour (local hour + 8) is the one each case wants.
dotnet build --nologo -v q -o out >/dev/null || exit 1
program=$PWD/out/File_Transfer_London_Hours pass=0 fail=0
cd "$(mktemp -d)"
echo data >file
mkdir open closed
london() # London hour, destination
{
  local offset=$(( ($1 - 8 - $(date -u +%-H) + 36) % 24 - 12 ))
  printf 'file\n%s\n' "$2" | TZ=Etc/GMT$(printf %+d $((-offset))) "$program"
}
tally() # status, case
{
  if [ "$1" = 0 ]; then pass=$((pass + 1)); else fail=$((fail + 1)); echo "FAILED: $2"; fi
}
london 15 open | grep -q "Transfer Complete." && cmp -s file open/file
tally $? "open office copies the file"
london 2 closed | grep -q "The time in London is currently: 2:" && [ -z "$(ls closed)" ]
tally $? "closed office tells London's time and copies nothing"
rm -r "$PWD"
echo "$pass passed, $fail failed"
[ "$fail" = 0 ]
