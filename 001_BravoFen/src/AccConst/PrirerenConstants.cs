namespace BravoFen.AccConst;

/// <summary>
/// Holds no members; kept for the Prireren software key.
/// </summary>
public class PrirerenConstants
{
}
