namespace GalvaNo
{
    /// <summary>
    /// The status a legacy web-service reply carries; 0 means the request succeeded.
    /// </summary>
    public enum ServerStatus
    {
        OK = 0
    }
}
