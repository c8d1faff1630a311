/*
 * Holds an account record with contact, identity, balance and Kol/Moeen fields, and renders it as
 * a multi-line text summary with Persian labels. The only logic is ToString. It reads the current
 * property values on each call, so the text reflects whatever was last assigned.
 */
using System.Text;

namespace BravoFen.Domains.Accounts;

public class Account : Entity<Account>
{
    public string Code { get; set; }
    public string Name { get; set; }
    public string Mobile { get; set; }
    public int AccType { get; set; }
    public string AccTypeTitle { get; set; }
    public string Tel { get; set; }
    public string CodePost { get; set; }
    public string ZipCode { get; set; }
    public string Email { get; set; }
    public string Address { get; set; }
    public string CodeNat { get; set; }
    public string CodeEco { get; set; }
    public string LatLang { get; set; }
    public string Other { get; set; }
    public string City { get; set; }
    public string State { get; set; }
    public decimal Remain { get; set; }
    public decimal MaxCredit { get; set; }
    public string Category { get; set; }
    public bool Active { get; set; }
    public string KolCode { get; set; }
    public string KolName { get; set; }
    public string MoeenCode { get; set; }
    public string MoeenName { get; set; }

    /// <summary>
    /// Code, Name and Mobile lines are written even when null or empty. Each optional text field
    /// gets a line only when it is non-null and non-empty. AccType, ZipCode, LatLang, Active and
    /// the Kol and Moeen fields never appear in the text.
    /// </summary>
    public override string ToString()
    {
        var append=new StringBuilder();
        append.AppendLine("مشخصات کد در حسابداری");
        append.AppendLine($"کد:{Code}");
        append.AppendLine($"نام:{Name}");
        append.AppendLine($"موبایل:{Mobile}");
        // The ?. keeps a null field from throwing: null?.Length > 0 evaluates to false, so the
        // line is skipped.
        if (AccTypeTitle?.Length > 0)
            append.AppendLine($"نوع حساب:{AccTypeTitle}");
        if (Tel?.Length > 0)
            append.AppendLine($"تلفن:{Tel}");
        if (CodePost?.Length > 0)
            append.AppendLine($"کد پستی:{CodePost}");
        if (Email?.Length > 0)
            append.AppendLine($"ایمیل:{Email}");
        if (Address?.Length > 0)
            append.AppendLine($"آدرس:{Address}");
        if (CodeNat?.Length > 0)
            append.AppendLine($"کدملی:{CodeNat}");
        if (CodeEco?.Length > 0)
            append.AppendLine($"کد اقتصادی:{CodeEco}");
        if (Other?.Length > 0)
            append.AppendLine($"سایر:{Other}");
        if (City?.Length > 0)
            append.AppendLine($"شهر:{City}");
        if (State?.Length > 0)
            append.AppendLine($"استان:{State}");
        // The #,##0 format rounds to whole units with the current culture's group separators, so
        // 1234567.6 prints as 1,234,568 where the separator is a comma.
        append.AppendLine($"مانده:{Remain.ToString("#,##0")}");
        append.AppendLine($"اعتبار:{MaxCredit.ToString("#,##0")}");
        if (Category?.Length > 0)
            append.AppendLine($"دسته:{Category}");
        return append.ToString();
    }

}
