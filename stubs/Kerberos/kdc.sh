#!/usr/bin/env bash
# Stand-in for the Windows domain that a Windows login (Integrated Security) to SQL Server goes
# through: a Kerberos realm of Debian's krb5-kdc and krb5-user on this machine. It sets the realm
# up in the folder given, starts its KDC on 127.0.0.1 at the port given, logs the user in (kinit)
# and prints the settings that point Mono's SqlClient at it; nothing is written outside the folder.
# Usage: eval "$(bash stubs/Kerberos/kdc.sh FOLDER PORT)"     (the KDC's pid is in FOLDER/kdc.pid)
set -euo pipefail
mkdir -p "$1"; dir=$(cd "$1" && pwd); port=$2; realm=LAUNDER.LOCAL; user=launder; password=launder
export KRB5_CONFIG="$dir/krb5.conf" KRB5_KDC_PROFILE="$dir/kdc.conf" KRB5CCNAME="FILE:$dir/ccache"
[ -f "$dir/kdc.pid" ] && kill "$(cat "$dir/kdc.pid")" 2>/dev/null || true
rm -f "$dir"/principal* "$dir"/stash "$dir"/ccache
printf '[libdefaults]\n default_realm = %s\n dns_lookup_kdc = false\n rdns = false\n dns_canonicalize_hostname = false\n[realms]\n %s = {\n  kdc = 127.0.0.1:%s\n }\n' \
  "$realm" "$realm" "$port" > "$KRB5_CONFIG"
printf '[realms]\n %s = {\n  database_name = %s/principal\n  key_stash_file = %s/stash\n  kdc_listen = 127.0.0.1:%s\n  kdc_tcp_listen = 127.0.0.1:%s\n  supported_enctypes = aes256-cts-hmac-sha1-96:normal\n }\n[logging]\n kdc = FILE:%s/kdc.log\n' \
  "$realm" "$dir" "$dir" "$port" "$port" "$dir" > "$KRB5_KDC_PROFILE"
kdb5_util create -s -r "$realm" -P "$password" >/dev/null

# kadmin.local is not in these packages: the user and SQL Server's service principal are loaded
# from a dump and take the master key, which kdb5_util derives from the password with the salt
# "<realm>KM"; the user's key carries that salt, so kinit logs in with the password.
kdb5_util dump "$dir/dump"
key=$(awk -F'\t' '$7 ~ /^K\/M@/ { print $(NF-1) }' "$dir/dump")
salt=$(printf '%sKM' "$realm" | od -An -tx1 | tr -d ' \n')
{ head -1 "$dir/dump"
  for p in "$user@$realm" "MSSQLSvc/localhost@$realm"; do
    printf 'princ\t38\t%d\t0\t1\t0\t%s\t0\t86400\t0\t0\t0\t0\t0\t0\t2\t1\t18\t62\t%s\t4\t%d\t%s\t-1;\n' \
      "${#p}" "$p" "$key" "$(( ${#salt} / 2 ))" "$salt"
  done; } > "$dir/principals"
kdb5_util load -update "$dir/principals"

krb5kdc -P "$dir/kdc.pid"
echo "$password" | kinit "$user@$realm" >/dev/null
echo "export KRB5_CONFIG='$KRB5_CONFIG' KRB5_KDC_PROFILE='$KRB5_KDC_PROFILE' KRB5CCNAME='$KRB5CCNAME'"
