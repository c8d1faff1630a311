# Sourced by test.sh and start.sh: starts and stops the stand-ins in stubs/ on 127.0.0.1.
RUN_DIR="${RUN_DIR:-$PWD/.run}"
STUB_PIDS=()
export ENTERPRISE_SQL_PORT="${ENTERPRISE_SQL_PORT:-1433}"
export ENTERPRISE_SQL_SERVER="${ENTERPRISE_SQL_SERVER:-127.0.0.1}"
export ENTERPRISE_CRM_PORT="${ENTERPRISE_CRM_PORT:-5080}"
export ENTERPRISE_CRM_URL="${ENTERPRISE_CRM_URL:-http://127.0.0.1:$ENTERPRISE_CRM_PORT/}"
export ENTERPRISE_CRM_KEY="${ENTERPRISE_CRM_KEY:-local-crm-key}"
SQL_STUB=stubs/SqlServer/bin/Debug/net10.0/SqlServer.dll
CRM_STUB=stubs/CrmServer/bin/Debug/net10.0/CrmServer.dll

wait_port() { # port
  for _ in $(seq 1 150); do (exec 3<>/dev/tcp/127.0.0.1/"$1") 2>/dev/null && return 0; sleep 0.2; done
  echo "stand-in on port $1 did not start" >&2; return 1
}

start_stubs() {
  mkdir -p "$RUN_DIR"
  if [ -f "$SQL_STUB" ]; then
    dotnet "$SQL_STUB" seed --data "$RUN_DIR/sql"
    dotnet "$SQL_STUB" --port "$ENTERPRISE_SQL_PORT" --data "$RUN_DIR/sql" >"$RUN_DIR/sql.log" 2>&1 &
    STUB_PIDS+=($!)
    wait_port "$ENTERPRISE_SQL_PORT"
  fi
  if [ -f "$CRM_STUB" ]; then
    dotnet "$CRM_STUB" --urls "http://127.0.0.1:$ENTERPRISE_CRM_PORT" --api-key "$ENTERPRISE_CRM_KEY" >"$RUN_DIR/crm.log" 2>&1 &
    STUB_PIDS+=($!)
    wait_port "$ENTERPRISE_CRM_PORT"
  fi
}

stop_stubs() {
  for p in "${STUB_PIDS[@]:-}"; do [ -n "$p" ] && kill "$p" 2>/dev/null || true; done
}
