using BravoFen.Services;

namespace CalsaNor
{
    public static class CalsaNorConstants
    {
        /// <summary>Shared accounting services; callers point it at a database with setConnection.</summary>
        public static AccountServiceWrapper AccountServiceWrapper { get; } = new AccountServiceWrapper();
    }

    /// <summary>Lists FrmSearch can pick from.</summary>
    public enum LkItems
    {
        Users,
        FactorType,
        Warehouse
    }
}
