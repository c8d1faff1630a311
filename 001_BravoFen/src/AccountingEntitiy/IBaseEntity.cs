/*
 * Generic contract for a type that fetches a list of T.
 */
namespace BravoFen.AccountingEntitiy;

public interface IBaseEntity<T>
{
    List<T> FetchList();
}
