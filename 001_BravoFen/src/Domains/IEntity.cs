namespace BravoFen.Domains
{
    /// <summary>
    /// Marker for stored types; Entity&lt;T&gt; supplies the shared ID.
    /// </summary>
    public interface IEntity<T>
    {
        int ID { get; set; }
    }
}
