# Starts the stores stand-in (this folder: the three bookstore websites on one local HTTPS server)
# and points the browser launcher at it. Meant to be sourced, from any folder:
#   source stubs/Stores/start.sh
# Builds the server quietly, starts it in the background, waits until it answers, and exports
# STORES_PORT, STORES_PID (the server's pid; kill it when done) and BOOKPRICE_BROWSER_FLAGS (one flag a
# line, as stubs/Browser/chrome.exe reads them). Returns non-zero if it cannot start.
_stores_dir=$(cd "$(dirname "${BASH_SOURCE[0]}")" && pwd)
export STORES_PORT=${STORES_PORT:-8443}
_stores_up() { (echo >"/dev/tcp/127.0.0.1/$STORES_PORT") 2>/dev/null; }
if _stores_up; then
  echo "stores stand-in: port $STORES_PORT is already in use" >&2
  return 1
fi
dotnet build "$_stores_dir/Stores.csproj" -v q -nologo >/dev/null || return 1
dotnet "$_stores_dir/bin/Debug/net10.0/Stores.dll" &
export STORES_PID=$!
for _ in $(seq 100); do
  _stores_up && break
  kill -0 "$STORES_PID" 2>/dev/null || break
  sleep 0.2
done
_stores_up || { echo "stores stand-in did not start" >&2; return 1; }
export BOOKPRICE_BROWSER_FLAGS="--host-resolver-rules=MAP www.iranketab.ir 127.0.0.1:$STORES_PORT,MAP www.30book.com 127.0.0.1:$STORES_PORT,MAP bennubook.com 127.0.0.1:$STORES_PORT
--ignore-certificate-errors"
unset -f _stores_up
unset _stores_dir
