# Sourced by test.sh and start.sh: starts and stops the stand-ins in stubs/ on 127.0.0.1.
RUN_DIR="${RUN_DIR:-$PWD/.run}"
STUB_PIDS=()
export ENTERPRISE_SQL_PORT="${ENTERPRISE_SQL_PORT:-1433}"
export ENTERPRISE_SQL_SERVER="${ENTERPRISE_SQL_SERVER:-127.0.0.1}"
export ENTERPRISE_CRM_PORT="${ENTERPRISE_CRM_PORT:-5080}"
export ENTERPRISE_CRM_URL="${ENTERPRISE_CRM_URL:-http://127.0.0.1:$ENTERPRISE_CRM_PORT/}"
export ENTERPRISE_CRM_KEY="${ENTERPRISE_CRM_KEY:-local-crm-key}"
export ENTERPRISE_UPDATE_PORT="${ENTERPRISE_UPDATE_PORT:-5081}"
export ENTERPRISE_UPDATE_URL="${ENTERPRISE_UPDATE_URL:-http://127.0.0.1:$ENTERPRISE_UPDATE_PORT/}"
export ENTERPRISE_UPDATE_DIR="${ENTERPRISE_UPDATE_DIR:-$RUN_DIR/update}"
export ENTERPRISE_APP_PORT="${ENTERPRISE_APP_PORT:-5082}"
export ENTERPRISE_APP_URL="${ENTERPRISE_APP_URL:-http://127.0.0.1:$ENTERPRISE_APP_PORT/}"
export ENTERPRISE_AMI_PORT="${ENTERPRISE_AMI_PORT:-5038}"
export ENTERPRISE_S3_PORT="${ENTERPRISE_S3_PORT:-5083}"
export ENTERPRISE_S3_URL="${ENTERPRISE_S3_URL:-http://127.0.0.1:$ENTERPRISE_S3_PORT}"
export ENTERPRISE_SMS_PORT="${ENTERPRISE_SMS_PORT:-5084}"
export ENTERPRISE_SMS_URL="${ENTERPRISE_SMS_URL:-http://127.0.0.1:$ENTERPRISE_SMS_PORT/}"
SQL_STUB=stubs/SqlServer/bin/Debug/net10.0/SqlServer.dll

wait_port() { # port
  for _ in $(seq 1 150); do (exec 3<>/dev/tcp/127.0.0.1/"$1") 2>/dev/null && return 0; sleep 0.2; done
  echo "stand-in on port $1 did not start" >&2; return 1
}

start_dll() { # name port dll args... : starts a built stand-in, logs to $RUN_DIR/<name>.log, waits for its port
  local name=$1 port=$2 dll=$3; shift 3
  [ -f "$dll" ] || return 0
  dotnet "$dll" "$@" >"$RUN_DIR/$name.log" 2>&1 &
  STUB_PIDS+=($!)
  wait_port "$port"
}

start_stubs() {
  mkdir -p "$RUN_DIR"
  if [ -f "$SQL_STUB" ]; then dotnet "$SQL_STUB" seed --data "$RUN_DIR/sql"; fi
  start_dll sql "$ENTERPRISE_SQL_PORT" "$SQL_STUB" --port "$ENTERPRISE_SQL_PORT" --data "$RUN_DIR/sql"
  start_dll crm "$ENTERPRISE_CRM_PORT" stubs/CrmServer/bin/Debug/net10.0/CrmServer.dll \
    --urls "http://127.0.0.1:$ENTERPRISE_CRM_PORT" --api-key "$ENTERPRISE_CRM_KEY"
  start_dll update "$ENTERPRISE_UPDATE_PORT" stubs/UpdateServer/bin/Debug/net10.0/UpdateServer.dll \
    --urls "http://127.0.0.1:$ENTERPRISE_UPDATE_PORT" --root "$ENTERPRISE_UPDATE_DIR"
  start_dll app "$ENTERPRISE_APP_PORT" stubs/AppServer/bin/Debug/net10.0/AppServer.dll --urls "http://127.0.0.1:$ENTERPRISE_APP_PORT"
  start_dll ami "$ENTERPRISE_AMI_PORT" stubs/AmiServer/bin/Debug/net10.0/AmiServer.dll --port "$ENTERPRISE_AMI_PORT"
  start_dll s3 "$ENTERPRISE_S3_PORT" stubs/S3Server/bin/Debug/net10.0/S3Server.dll --urls "http://127.0.0.1:$ENTERPRISE_S3_PORT" --bucket dallevan
  start_dll sms "$ENTERPRISE_SMS_PORT" stubs/SmsGateway/bin/Debug/net10.0/SmsGateway.dll --urls "http://127.0.0.1:$ENTERPRISE_SMS_PORT"
}

stop_stubs() {
  for p in "${STUB_PIDS[@]:-}"; do [ -n "$p" ] && kill "$p" 2>/dev/null || true; done
}
