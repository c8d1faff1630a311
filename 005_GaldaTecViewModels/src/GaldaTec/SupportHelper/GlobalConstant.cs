/*
 * Shared constants for the whole program. They include object-storage access data, a key builder
 * for product images, and numeric codes for requests, invoice kinds, titles, update types, key
 * types, access rights, user types, alerts and payment types. There are also string names for
 * default users and download serials. Init stores one AllSettings instance in the static
 * allSettings field, which other code reads directly. The same values are reused across groups:
 * 101, for example, is a request code, a key type, a user type, an alert and a payment type, and
 * only the constant's name tells them apart.
 */
using CyviTec.Model;
using System.Collections.Generic;

namespace GaldaTec.SupportHelper
{
    public class GlobalConstant
	{
		#region arvan

		/// <summary>
		/// This is a const, so its value is copied into every compiled caller; changing it means
		/// rebuilding those callers.
		/// </summary>
		public const string S3_BucketDalleVan = "dallevan";
		/// <summary>
		/// The storage credentials and endpoint are static but not readonly, so any code can
		/// reassign them at run time.
		/// </summary>
		public static string S3_secretKey = "YOUR_S3_SECRET_KEY";

		public static string S3_accessKey = "YOUR_S3_ACCESS_KEY";
		public static string S3_endpoint = "https://s3.ir-thr-at1.arvanstorage.com";
		/// <summary>
		/// Joins the admin hash code and the file name into an object key, with no escaping. For
		/// adminHashCode "a1" and fileName "p.jpg" it returns "a1/products/images/p.jpg". A null
		/// hash code gives a key that starts with "/".
		/// </summary>
		public static string ProductMediaKey(string adminHashCode, string fileName)
		{
			return $"{adminHashCode}/products/images/{fileName}";
		}

		#endregion
		/// <summary>
		/// Must run before allSettings is read, because it holds no DalleVanURL until then. A second call
		/// replaces the value without any locking.
		/// </summary>
		public static void Init(AllSettings _allSettings)
		{
			// Stores the reference, not a copy, so later changes to the passed object are seen by
			// anything that reads allSettings.
			allSettings = _allSettings;
		}
		/// <summary>
		/// Unlike the static readonly groups further down, these const codes can be used in switch
		/// cases and attributes, but their values are compiled into callers.
		/// </summary>
		public const int ProductMediaKeyId = 0;
        public const int RequestNewCustomerCode = 101;
        public const int RequestDaryaftCode = 102;
        public const int RequestGeoCustomerCode = 103;
        /// <summary>
        /// The request codes skip 104: 103 is followed by 105.
        /// </summary>
        public const int RequestPardakhtCode = 105;
        public const int RequestEditCustomerCode = 106;
        /// <summary>
        /// Invoice kind codes are not contiguous: FOROSH 1, KHARID 2, BACKFOROSH 4, TRANSFARE 9,
        /// PISH 10, ONLINE 500 and NOVISIT 501.
        /// </summary>
        public const int Factor_Kinds_FOROSH = 1;
        public const int Factor_Kinds_BACKFOROSH = 4;
        public const int Factor_Kinds_TRANSFARE = 9;
        public const int Factor_Kinds_KHARID = 2;
        public const int Factor_Kinds_PISH = 10;
        public const int Factor_Kinds_ONLINE = 500;
        public const int Factor_Kinds_NOVISIT = 501;
        /// <summary>
        /// Titles exist for six of the seven kinds, with none for Factor_Kinds_PISH. They are
        /// static and not readonly, so they can be reassigned.
        /// </summary>
        public static string Factor_Kinds_FOROSH_TITLE = "فروش";
        public static string Factor_Kinds_BACKFOROSH_TITLE = "برگشت از فروش";
        public static string Factor_Kinds_TRANSFARE_TITLE = "انتقال";
        public static string Factor_Kinds_KHARID_TITLE = "خرید";
        public static string Factor_Kinds_ONLINE_TITLE = "شعب";
        public static string Factor_Kinds_NoVisit_TITLE = "عدم ویزیت";
        /// <summary>
        /// The TITLE_* codes run contiguously from 10 to 22.
        /// </summary>
        public const int TITLE_ADDRESS = 10;
        public const int TITLE_SEX = 11;
        public const int TITLE_EDUCATIONS = 12;
        public const int TITLE_MOBILEPHONE = 13;
        public const int TITLE_MEMBERS = 14;
        public const int TITLE_TYPECUSTOMERS = 15;
        public const int TITLE_LOCALS = 16;
        public const int TITLE_TELS = 17;
        public const int TITLE_USERTYPE = 18;
        public const int TITLE_GOODUNITNAMES = 19;
        public const int TITLE_GOODPRICES = 20;
        public const int TITLE_SALESTIME = 21;
        public const int TITLE_FACTORTYPES = 22;
        /// <summary>
        /// The CODE_UPDATE_* codes run contiguously from 251 to 262.
        /// </summary>
        public const int CODE_UPDATE_KALA = 251;
        public const int CODE_UPDATE_HESAB = 252;
        public const int CODE_UPDATE_MVJODI = 253;
        public const int CODE_UPDATE_TEL = 254;
        public const int CODE_UPDATE_AC_CARD = 255;
        public const int CODE_UPDATE_BANK_CARD = 256;
        public const int CODE_UPDATE_FOROSH = 257;
        public const int CODE_UPDATE_CHECK = 258;
        public const int CODE_UPDATE_VISITOR = 259;
        public const int CODE_UPDATE_FACTORS = 260;
        public const int CODE_UPDATE_FACTORHEAD = 261;
        public const int CODE_UPDATE_FACTORROWS = 262;
        /// <summary>
        /// The KeyType* values are typed short and run from 101 to 110, so they can be assigned to
        /// short fields without a cast.
        /// </summary>
        public const short KeyTypeProduct = 101;
        public const short KeyTypeUser = 102;
        public const short KeyTypeShop = 103;
        public const short KeyTypeCategory = 104;
        public const short KeyTypeOrderHead = 105;
        public const short KeyTypeOrderRow = 106;
        public const short KeyTypeMenuProduct = 107;
        public const short KeyTypeMenuCategory = 108;
        public const short KeyTypeMenu = 109;
        public const short KeyTypeAdmin = 110;

		/// <summary>
		/// From here on the codes are static readonly: they are read at run time instead of being
		/// compiled into callers, but they cannot be used as switch case labels. The AgentAccess*
		/// codes run from 700 to 712.
		/// </summary>
		public static readonly int AgentAccessNewCustomer = 700;
        public static readonly int AgentAccessEditCustomer = 701;
        public static readonly int AgentAccessOperationCustomer = 702;
        public static readonly int AgentAccessEditPay = 703;
        public static readonly int AgentAccessAddPay = 704;
        public static readonly int AgentAccessNewAgent = 705;
        public static readonly int AgentAccessEditAgent = 706;
        public static readonly int AgentAccessEditRole = 707;
        public static readonly int AgentAccessAddEditCer = 708;
        public static readonly int AgentAccessEditCustomerUsers = 709;
        public static readonly int AgentAccessDeletePay = 710;
        public static readonly int AgentAccessPayReports = 711;
        public static readonly int AgentAccessAccountingSystem = 712;
        /// <summary>
        /// AdminAccessOnlineMovjodi, at 514, falls inside the Access* range of 501 to 524 and fills
        /// the gap between 513 and 515.
        /// </summary>
        public static readonly int AdminAccessOnlineMovjodi = 514;
        public static readonly int AccessUsers = 501;
        public static readonly int AccessSettings = 502;
        public static readonly int AccessMap = 503;
        public static readonly int AccessUpdate = 504;
        public static readonly int AccessRequest = 505;
        public static readonly int AccessPrize = 506;
        public static readonly int AccessPlan = 507;
        public static readonly int AccessInbox = 508;
        public static readonly int AccessMohiti = 509;
        public static readonly int AccessFactors = 510;
        public static readonly int AccessOperation = 511;
        public static readonly int AccessTelegram = 512;
        public static readonly int AccessConnectNetworkServerDataBase = 513;
        public static readonly int AccessReports = 515;
        public static readonly int AccessOnlineSite = 516;
        public static readonly int AccessAddressRequest = 517;
        public static readonly int AccessAccountSystem = 518;
        public static readonly int UnableEditOrders = 519;
        public static readonly int AccessOnlineMenu = 520;
        public static readonly int AccessUpdateWithoutTimeLimited = 521;
        public static readonly int AccessNotEditLimitsUsers = 522;
        public static readonly int AccessDispatch = 523;
        public static readonly int AccessZireBazar = 524;
        /// <summary>
        /// The AccessMenu* codes use 900 to 908. Code 905 is declared before 904, so declaration
        /// order is not code order.
        /// </summary>
        public static readonly int AccessMenuShowDes = 900;
        public static readonly int AccessMenuVat = 901;
        public static readonly int AccessMenuShowInventory = 902;
        public static readonly int AccessMenuPriceLevel = 903;
        public static readonly int AccessMenuSellPriceLevel = 905;
        public static readonly int AccessMenuUpdateProductCols = 904;
        public static readonly int AccessMenuConnectionString = 906;
        public static readonly int AccessMenuAccSoftware = 907;
        public static readonly int AccessMenuExpireDate = 908;
        /// <summary>
        /// The UserTypeCode* values are short and run from 101 to 104.
        /// </summary>
        public static readonly short UserTypeCodeAdmin = 101;
        public static readonly short UserTypeCodeClient = 102;
        public static readonly short UserTypeCodeAgent = 103;
        public static readonly short UserTypeCodeMenu = 104;
        public const int UndifinedAdminUserId = 328;
        public const int UndifinedClientUserId = 3406;
        /// <summary>
        /// The alert codes run from 101 to 105, then jump to 121, 123 and 124.
        /// </summary>
        public static readonly short Alert_Contact = 101;
        public static readonly short Alert_Windows = 102;
        public static readonly short Alert_Android = 103;
        public static readonly short Alert_RemoteWindows = 104;
        public static readonly short Alert_AddressBaseURL = 105;
        public static readonly short Alert_HaveNews = 121;
        public static readonly short Alert_ExceptionAndroidUsers = 123;
        public static readonly short Alert_DefaultAuthCode = 124;
        /// <summary>
        /// The PayType* codes run from 101 to 104.
        /// </summary>
        public static readonly short PayTypeRegister = 101;
        public static readonly short PayTypeUnknown = 102;
        public static readonly short PayTypeSharj = 103;
        public static readonly short PayTypeOther = 104;
        /// <summary>
        /// Each DefaultUser* value equals its own field name.
        /// </summary>
        public static readonly string DefaultUserManager = "DefaultUserManager";
        public static readonly string DefaultUserDashBoard = "DefaultUserDashBoard";
        public static readonly string DefaultUserLocal = "DefaultUserLocal";
        public static readonly string DefaultUserVisitor = "DefaultUserVisitor";
        public static readonly string DefaultUserGolden = "DefaultUserGolden";
        public static readonly string DefaultUserKiosk = "DefaultUserKiosk";
        public static readonly string DefaultUserMoadian = "DefaultUserMoadian";
        public static readonly string DefaultUserEMeno = "DefaultUserEMeno";
        /// <summary>
        /// The download serial values are free-form strings: the first four are six-digit numbers
        /// stored as text, and the last four are words.
        /// </summary>
        public static readonly string DownlosdSerial_Android = "123456";
        public static readonly string DownlosdSerial_Windows = "123457";
        public static readonly string DownlosdSerial_AndroidRes = "123458";
        public static readonly string DownlosdSerial_AgentWindows = "123459";
        public static readonly string DownlosdSerial_WinKiosk = "KioskWindows";
        public static readonly string DownlosdSerial_MoadianSoft = "MoadianSoft";
        public static readonly string DownlosdSerial_EMeno = "EMenoWinAdmin";
		public static readonly string DownlosdSerial_BrateRio = "BrateRio";
		/// <summary>
		/// This short is static but not readonly, so a write anywhere changes it for every reader.
		/// </summary>
		public static short BLACK_GETFACTOR = 1;

		/// <summary>
		/// Pairs Persian labels with IntValue codes 0 to 5, in an unsorted order that starts at 4
		/// and ends at 0. The list reference is readonly, but entries can still be added, removed
		/// or changed.
		/// </summary>
		public static readonly List<KeyValue> therminaList = new List<KeyValue>() { new KeyValue() { Key = "پارسیان اندروید", IntValue = 4 }, new KeyValue() { Key = "زیربازار", IntValue = 3 }, new KeyValue() { Key = "پیامک", IntValue = 2 }, new KeyValue() { Key = "اضافه مازاد", IntValue = 5 }, new KeyValue() { Key = "تست", IntValue = 1 }, new KeyValue() { Key = "همه", IntValue = 0 } };
		/// <summary>
		/// Software name constants. SoftwareASA includes a trailing space, so any exact string
		/// comparison must keep it.
		/// </summary>
		public const string SoftwareSolrirex = "Solrirex";
		public const string SoftwareSolrirexPlus = "SolrirexPlus";
		public const string SoftwarePrireren = "Prireren";
		public const string SoftwareASA = "ASA ";
		
		/// <summary>
		/// Empty (no DalleVanURL) until Init is called.
		/// </summary>
		public static AllSettings allSettings = new AllSettings();
    }
}
