namespace BravoFen.AccountingEntitiy.SolrirexPlus.DAL;

/// <summary>
/// Declared by the context only; no code reads it, so it stays out of the model.
/// </summary>
public class TblSetting
{
}
