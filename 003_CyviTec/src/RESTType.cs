/// <summary>
/// Values run from 101 to 105; casts from int must use these numbers.
/// </summary>
public enum RESTType
{
    GET = 101,
    POST = 102,
    PUT = 103,
    DELETE = 104,
    PATCH = 105
}
