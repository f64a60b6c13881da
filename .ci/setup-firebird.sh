#!/usr/bin/env bash
# Installs the Firebird 3 server from Debian, starts it on localhost:3050 and gives SYSDBA the
# password the client uses (Const.DatabaseAdminPassword, Database.cs: masterkey).
# Run as root; safe to run again. The caller runs apt-get update first.
set -euo pipefail
export DEBIAN_FRONTEND=noninteractive

FB_PASSWORD=masterkey
FB_PASSWORD_FILE=/etc/firebird/3.0/SYSDBA.password

apt-get install -y -qq firebird3.0-server firebird3.0-utils > /dev/null

port_open() { (exec 3<>/dev/tcp/127.0.0.1/3050) 2>/dev/null; }

if ! port_open; then
	# The systemd unit would make this folder; without systemd it is made here.
	install -d -o firebird -g firebird /run/firebird3.0
	/usr/sbin/fbguard -daemon -forever
	for _ in $(seq 1 60); do
		port_open && break
		sleep 0.5
	done
	port_open || { echo "Firebird did not start listening on 3050" >&2; exit 1; }
fi

# ALTER USER needs an attachment; the security database refuses remote ones, so a scratch
# database is created, used and dropped. Returns non-zero when the password is refused.
run_as_sysdba() {
	local password="$1" sql="$2" dir
	dir=$(mktemp -d)
	chmod 777 "$dir"
	if printf "CREATE DATABASE 'localhost:%s/setup.fdb' USER 'SYSDBA' PASSWORD '%s';\n%s\nDROP DATABASE;\n" \
		"$dir" "$password" "$sql" | isql-fb -q -b > "$dir/out.log" 2>&1; then
		rm -rf "$dir"
		return 0
	fi
	cat "$dir/out.log" >&2
	rm -rf "$dir"
	return 1
}

if run_as_sysdba "$FB_PASSWORD" "" 2>/dev/null; then
	echo "Firebird: SYSDBA already uses the client's password"
else
	# Debian's postinst wrote a random password here.
	old_password=$(sed -n 's/^ISC_PASSWORD="\{0,1\}\([^"]*\)"\{0,1\}$/\1/p' "$FB_PASSWORD_FILE")
	run_as_sysdba "$old_password" "ALTER USER SYSDBA PASSWORD '$FB_PASSWORD'; COMMIT;"
	# Keep Debian's file in step with the security database, as the file itself asks.
	sed -i "s/^ISC_PASSWORD=.*/ISC_PASSWORD=\"$FB_PASSWORD\"/" "$FB_PASSWORD_FILE"
	echo "Firebird: SYSDBA password set"
fi
