#!/bin/sh
# Stand-in for the Windows registry state of a PC with .NET 4.8 and the program's SQL Server instance installed:
# writes it into Mono's registry (HKLM is $MONO_REGISTRY_PATH/LocalMachine, default /etc/mono/registry; Mono keeps
# a folder per key, lower-cased, with its values in values.xml). SelravikProcess reads the NDP subkey names v3.5 and
# v4.0, v4\Full's Release, and the value names of Instance Names\SQL.
hklm="${MONO_REGISTRY_PATH:-/etc/mono/registry}/LocalMachine/software/microsoft"
mkdir -p "$hklm/net framework setup/ndp/v3.5" "$hklm/net framework setup/ndp/v4.0" \
    "$hklm/net framework setup/ndp/v4/full" "$hklm/microsoft sql server/instance names/sql"
echo '<values><value name="Release" type="int">528040</value></values>' > "$hklm/net framework setup/ndp/v4/full/values.xml"
echo '<values><value name="SELRAVIKSQL" type="string">MSSQL12.SELRAVIKSQL</value></values>' > "$hklm/microsoft sql server/instance names/sql/values.xml"
