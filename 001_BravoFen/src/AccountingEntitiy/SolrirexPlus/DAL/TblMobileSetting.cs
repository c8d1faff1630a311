/*
 * Keeps a report URL, access and refresh tokens, a device id and an API key. Each expiry is held
 * as a string rather than a DateTime, so any expiry check has to parse the text first.
 */
namespace BravoFen.AccountingEntitiy.SolrirexPlus.DAL;

public class TblMobileSetting
{
    public int Id { get; set; }

    public string? UrlSolrirexReport { get; set; }

    public string? RefreshToken { get; set; }

    public string? RefreshExpiresUtc { get; set; }

    public string? TokenExpiresUtc { get; set; }

    public string? DeviceId { get; set; }

    public string? DeviceApiKey { get; set; }

    public string? DeviceApiKeyExpiresUtc { get; set; }

    public string? AccessToken { get; set; }
}
