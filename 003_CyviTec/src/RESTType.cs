/*
 * Names the HTTP verbs with fixed codes from 101 to 105.
 */
namespace CyviTec.WebService;

public enum RESTType
{
    GET = 101,
    POST = 102,
    PUT = 103,
    DELETE = 104,
    PATCH = 105,
    /// <summary>
    /// Each alias shares its verb's value, so Get equals GET.
    /// </summary>
    Get = GET, Post = POST, Put = PUT, Delete = DELETE, Patch = PATCH,
    RestType_GET = GET, RestType_POST = POST, RestType_PUT = PUT, RestType_DELETE = DELETE, RestType_PATCH = PATCH
}
