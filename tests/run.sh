#!/usr/bin/env bash
# Builds the solution and runs the tests under Mono; the last line is "N passed, N failed".
set -u
cd "$(dirname "$0")/.."
root=$PWD

dotnet build CLEAR.sln -nologo -v q || { echo "0 passed, 1 failed"; exit 1; }
packages=$(dotnet nuget locals global-packages --list | sed 's/^global-packages: //')
runner="$packages/xunit.runner.console/2.9.3/tools/net472/xunit.console.exe"

# The tests get a HOME of their own: AppData (~/.config under Mono) is a temp folder.
export HOME=$(mktemp -d)
export MONO_IOMAP=all TMPDIR="$HOME/tmp"
mkdir -p "$TMPDIR"

# The hosts that the code names point at this machine, where the stand-ins of stubs/ listen.
hosts="ftp-ru.releases.example ftp-eu.releases.example ftp.partner-releases.example updates.releases.example updates.example downloads.braratro.online downloads.talrodex.online"
for host in $hosts; do
  awk -v h="$host" '$1 == "127.0.0.1" { for (i = 2; i <= NF; i++) if ($i == h) found = 1 } END { exit !found }' /etc/hosts ||
    echo "127.0.0.1 $host" >> /etc/hosts
done

# One self-signed CA certificate naming them all, trusted by Mono in this HOME.
san=$(printf 'DNS:%s,' $hosts)
openssl req -x509 -newkey rsa:2048 -nodes -days 30 -subj "/CN=CLEAR test servers" \
  -addext "subjectAltName=${san%,}" -addext "basicConstraints=critical,CA:TRUE" \
  -keyout "$HOME/server.key" -out "$HOME/server.pem" 2>/dev/null
cert-sync --quiet --user "$HOME/server.pem" >/dev/null

export PATH="$root/stubs:$PATH"
export CLEAR_STUB_DATA="$HOME/stubdata" CLEAR_OFFICE_PORT=18080
/usr/bin/python3 "$root/stubs/servers.py" "$CLEAR_STUB_DATA" "$HOME/server.pem" "$HOME/server.key" "$CLEAR_OFFICE_PORT" 2>"$HOME/servers.log" &
servers=$!
trap 'kill $servers 2>/dev/null; rm -rf "$HOME"' EXIT
for port in 21 443 $CLEAR_OFFICE_PORT; do
  for _ in $(seq 50); do (exec 3<>"/dev/tcp/127.0.0.1/$port") 2>/dev/null && break; sleep 0.2; done
done

xvfb-run -a mono "$runner" "$root/tests/CLEAR.Tests/bin/Debug/net48/CLEAR.Tests.dll" -noshadow -parallel none "$@" | tee "$HOME/xunit.out"
status=${PIPESTATUS[0]}

summary=$(grep -E 'Total: [0-9]+, Errors: [0-9]+, Failed: [0-9]+' "$HOME/xunit.out" | tail -n 1)
total=$(sed -E 's/.*Total: ([0-9]+).*/\1/' <<<"$summary")
errors=$(sed -E 's/.*Errors: ([0-9]+).*/\1/' <<<"$summary")
failed=$(sed -E 's/.*Failed: ([0-9]+).*/\1/' <<<"$summary")
skipped=$(sed -E 's/.*Skipped: ([0-9]+).*/\1/' <<<"$summary")
if [ -z "$summary" ]; then total=0; failed=1; errors=0; skipped=0; fi
failed=$((failed + errors))
[ "$status" -eq 0 ] || [ "$failed" -gt 0 ] || failed=1
echo "$((total - failed - skipped)) passed, $failed failed"
[ "$failed" -eq 0 ]
