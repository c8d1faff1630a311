/*
 * Settings for one kind of factor: a name, an Io value and nullable flags that turn on the Show
 * and Sabt options, tax options, and the Active, IsSystem and IsOnlyview markers. Because the
 * flags are bool?, code that reads them must decide how null counts, for example by testing ==
 * true so that null acts as false.
 */
using System.Collections.Generic;

namespace BravoFen.AccountingEntitiy.SolrirexPlus.DAL;

public partial class TblFactorKind
{
    public int Code { get; set; }

    public int? FactorKind { get; set; }

    public string FactorName { get; set; }

    public short? Io { get; set; }

    public bool? ShowHesab { get; set; }

    public bool? ShowTaraf { get; set; }

    public bool? SabtSanad { get; set; }

    public bool? SabtDealer { get; set; }

    public bool? SabtSanadDealer { get; set; }

    public bool? SabtVahedFari { get; set; }

    public bool? SabtNumber { get; set; }

    public bool? SabtBarCode { get; set; }

    public bool? SabtAnbar { get; set; }

    public bool? SabtAnbarRadifi { get; set; }

    public bool? SabtHazine { get; set; }

    public bool? SabtHazineRadifi { get; set; }

    public int? AlarmMojody { get; set; }

    public bool? IsCalcTax { get; set; }

    public bool? BShowOtherTax { get; set; }

    public bool? Active { get; set; }

    public bool? IsSystem { get; set; }

    public bool? IsOnlyview { get; set; }

    public bool? SabtGoodsDiscont { get; set; }

    public bool? ShowFaniNum { get; set; }

    public bool? ShowComment { get; set; }

    public bool? ShowPrice { get; set; }

    public bool? ShowTolArz { get; set; }

    /// <summary>
    /// Starts empty rather than null; TblFactorHeader reaches this type through
    /// TitleCodeNavigation.
    /// </summary>
    public virtual ICollection<TblFactorHeader> TblFactorHeaders { get; set; } = new HashSet<TblFactorHeader>();
}
