/*
 * Offers only a With factory that returns a new FactorMapper instance.
 */
using BravoFen.Domains.Accounts;
using CyviTec;
using CyviTec.Tools;
using BravoFen.AccountingEntitiy.Solrirex;

namespace BravoFen.Mapper
{
    public class FactorMapper
    {
        public static FactorMapper With()
        {
            return new FactorMapper();
        }
    }
}
