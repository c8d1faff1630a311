/*
 * Names of accounting software. Solrirex is 0, the enum's default value.
 */
namespace BravoFen.Domains;

public enum AccountingName
{
    Solrirex,
    Prireren,
    Sepidar,
    Asa
}
