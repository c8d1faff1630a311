/// <summary>
/// Enumerates two cache kinds: InMemory, value 0, and Redis, value 1.
/// </summary>
public enum CacheType
{
    InMemory, Redis
}
