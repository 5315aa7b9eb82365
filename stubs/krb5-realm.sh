#!/usr/bin/env bash
# Stand-in for Windows sign-in: a local Kerberos realm (Debian's krb5-kdc, krb5-admin-server,
# krb5-user) with a principal for this user and one for the SQL Server stand-in's service
# (MSSQLSvc/localhost:PORT), a keytab for the stand-in and a ticket for the user.
# Source it: `source stubs/krb5-realm.sh PORT`. It exports KRB5_CONFIG, KRB5_KDC_PROFILE,
# KRB5CCNAME and KRB5_KTNAME, which the stand-in and the program then use.
port=${1:-1433}
export PATH="$PATH:/usr/sbin:/sbin"
dir=/tmp/sqlcompare-krb5
realm=SQLCOMPARE.TEST
if [ -f "$dir/kdc.pid" ]; then kill "$(cat "$dir/kdc.pid")" 2>/dev/null || true; fi
rm -rf "$dir" && mkdir -p "$dir"
cat > "$dir/krb5.conf" <<CONF
[libdefaults]
  default_realm = $realm
  dns_lookup_kdc = false
  dns_lookup_realm = false
  dns_canonicalize_hostname = false
  rdns = false
[realms]
  $realm = {
    kdc = 127.0.0.1:18888
  }
[domain_realm]
  localhost = $realm
CONF
cat > "$dir/kdc.conf" <<CONF
[kdcdefaults]
  kdc_ports = 18888
  kdc_tcp_ports = 18888
[realms]
  $realm = {
    database_name = $dir/principal
    key_stash_file = $dir/stash
    acl_file = $dir/kadm5.acl
  }
CONF
export KRB5_CONFIG=$dir/krb5.conf KRB5_KDC_PROFILE=$dir/kdc.conf KRB5CCNAME=FILE:$dir/ccache KRB5_KTNAME=FILE:$dir/sql.keytab
user=$(id -un)
pass=$(head -c 12 /dev/urandom | base64)
kdb5_util create -s -r "$realm" -P "$(head -c 12 /dev/urandom | base64)" >/dev/null
kadmin.local -q "addprinc -pw $pass $user" >/dev/null 2>&1
kadmin.local -q "addprinc -randkey MSSQLSvc/localhost:$port" >/dev/null 2>&1
kadmin.local -q "ktadd -k $dir/sql.keytab MSSQLSvc/localhost:$port" >/dev/null
krb5kdc -P "$dir/kdc.pid"
for try in 1 2 3 4 5 6 7 8 9 10; do echo "$pass" | kinit "$user" >/dev/null 2>&1 && break; sleep 0.5; done
