/*
 * Shared constants: the product names compared with ConnectionStringModel.SoftwareName to pick a
 * branch, the short result codes passed to GetErrorReturn, and option codes numbered from 101.
 */
namespace BravoFen
{
    public class AccConstants
    {
        public const string SoftWareNameSolrirex="Solrirex";
        /// <summary>
        /// The constant's name differs from its value; the services match this value in their
        /// Prireren branches.
        /// </summary>
        public const string SoftWareNameSoakn="Prireren";
        public const string SoftWareNameSolrirexPlus="SolrirexPlus";
        public const string SoftWareNameOther = "Other";

        /// <summary>
        /// Success is 1, and the error codes follow it from 2 to 6.
        /// </summary>
        public const short Success = 1;
        public const short ErrorCodeUndfindedAccounting = 2;
        public const short ErrorCodeDatabaseConnectError = 3;
        public const short ErrorCodeUnimplementedMethod = 4;
        public const short ErrorCodeUnknown = 5;
        public const short ErrorCodeItemNotFound = 6;

        public const short OptAccount = 101;
        public const short OptAccountCategory = 102;
        public const short OptAccountInformation = 103;
        public const short OptProduct = 104;
        public const short OptProductCategory = 105;
        public const short OptStoreHouse = 106;
        public const short OptSoftWareNames = 107;
        public const short OptFactorType = 108;
        public const short OptAccUser = 109;
    }
}
