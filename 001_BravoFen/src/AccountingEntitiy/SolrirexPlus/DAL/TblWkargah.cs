/*
 * Kargah row keyed by a long Code, holding name, RadifPeyman, Karfarma, address and account
 * strings and an optional CodeKargah; it lists the personnel, calculations, monthly data and
 * EydiSanavat rows tied to it.
 */
using System.Collections.Generic;

#nullable disable

namespace BravoFen.AccountingEntitiy.SolrirexPlus.DAL;

public class TblWkargah
{
    /// <summary>
    /// Code is a long, which matches the long or long? KargahCode in TblWpersonel, TblWcalculation
    /// and TblWmonthlyDatum.
    /// </summary>
    public long Code { get; set; }

    public string KargahName { get; set; }

    public string RadifPeyman { get; set; }

    public string Karfarma { get; set; }

    public string Address { get; set; }

    public string AccountNumber { get; set; }

    public long? CodeKargah { get; set; }

    public virtual ICollection<TblWcalculationEydiSanavat> TblWcalculationEydiSanavats { get; set; } = new HashSet<TblWcalculationEydiSanavat>();

    public virtual ICollection<TblWcalculation> TblWcalculations { get; set; } = new HashSet<TblWcalculation>();

    public virtual ICollection<TblWmonthlyDatum> TblWmonthlyData { get; set; } = new HashSet<TblWmonthlyDatum>();

    public virtual ICollection<TblWpersonel> TblWpersonels { get; set; } = new HashSet<TblWpersonel>();
}
