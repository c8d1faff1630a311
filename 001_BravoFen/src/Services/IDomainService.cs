namespace BravoFen.Services
{
    /// <summary>
    /// Marker for the services; T is the main type the service hands out.
    /// </summary>
    public interface IDomainService<T>
    {
    }
}
