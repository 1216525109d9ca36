#!/usr/bin/env bash
# Builds once, then checks the program's exact output and exit code on each configuration.
cd "$(dirname "$0")"
dotnet build -nologo -v q || exit 1
sed s/SyncfusionSamples/Other/ stubs/applicationHost.config > bin/nosite.config
passed=0 failed=0
check()
{
    out=$(APPHOST_CONFIG=$2 bin/Debug/net10.0/FindIISPortNo; echo "rc $?")
    if [ "$out" = "${3}rc 0" ]
    then
        passed=$((passed + 1))
    else
        failed=$((failed + 1))
        echo "FAILED: $1: $out"
    fi
}
check sample stubs/applicationHost.config $'8080\n'
check "no site" bin/nosite.config $'\n'
check "no file" bin/missing.config ""
echo "$passed passed, $failed failed"
[ "$failed" -eq 0 ]
