#!/usr/bin/env bash
# Builds the program and runs it under Mono against a throw-away registry in a temporary HOME.
set -e
dotnet build src/F10_FocusDDE -nologo -v q
exe="mono $PWD/src/F10_FocusDDE/bin/Debug/net48/F10_FocusDDE.exe"
export HOME=$(mktemp -d)
p=0 f=0
t() { if "$@"; then p=$((p+1)); else f=$((f+1)); echo "FAIL: $*"; fi; }
out=$($exe)
t [ -z "$out" ]
O=$HOME/.mono/registry/CurrentUser/software/microsoft/office
W=${O/microsoft/wow6432node/microsoft}
for k in $O/16.0 $O/15.0 $O/common $W/16.0; do
  mkdir -p $k/excel/options
  echo '<values><value name="Options" type="int">1</value></values>' >$k/excel/options/values.xml
done
mkdir -p $O/14.0/word
$exe
v() { grep -o 'int">[0-9]*' $1/excel/options/values.xml; }
t [ "$(v $O/16.0)$(v $O/15.0)$(v $W/16.0)" = 'int">87int">87int">87' ]
t [ "$(v $O/common)" = 'int">1' ]
t [ ! -e $O/14.0/excel ]
echo "$p passed, $f failed"
[ $f = 0 ]
