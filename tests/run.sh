#!/bin/sh
dotnet build src/c__/RatDtxSample || exit 1
got=$(dotnet run --no-build --project src/c__/RatDtxSample < /dev/null)
if [ "$got" = "1*101 SAMPLE RD*EXAMPLEVILLE*NSW*2000*40000101" ]; then
    echo "1 passed, 0 failed"
else
    echo "$got"
    echo "0 passed, 1 failed"
    exit 1
fi
