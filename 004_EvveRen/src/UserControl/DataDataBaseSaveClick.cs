using CyviTec.Model;

namespace EvveRen.UserControl
{
    /// <summary>
    /// Raised by DataBaseServerSettings after a connection test: status 0 with the connection, or
    /// status 1 with errorMessage.
    /// </summary>
    public delegate void DataDataBaseSaveClick(LegacyResponseT<ConnectionString> result);
}
