/*
 * Names four authentication modes, from none up to a tenant token.
 */
using System.Net.Http.Json;
using System.Text.Json;
namespace EvroNex.Core.Http;
public enum AuthMode { None, ApiKey, Bearer, TenantToken }
