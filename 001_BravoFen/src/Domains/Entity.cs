/*
 * Abstract base that gives every derived record an integer ID. Its protected constructor allows
 * creation only through subclasses.
 */
namespace BravoFen.Domains
{
    public abstract class Entity<T> : IEntity<T>
    {
        public int ID { get; set; }
        protected Entity()
        {
        }

    }
}
