/*
 * Holds a company's name, title, status, mobile, address and a message as kept from the CRM; every
 * field defaults to empty instead of null.
 */
namespace EvroNex.Core.Accounting.Models;

/// <summary>اطلاعات شرکت (tenant) ذخیره‌شده از CRM.</summary>
public class TenantInfo
{
    public string Name { get; set; } = string.Empty;
    public string Title { get; set; } = string.Empty;
    public string Status { get; set; } = string.Empty;
    public string Mobile { get; set; } = string.Empty;
    public string Address { get; set; } = string.Empty;
    public string Message { get; set; } = string.Empty;
}
