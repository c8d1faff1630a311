/*
 * Binding types for account, stock, product and settings data, mostly read from JSON through
 * Newtonsoft attributes, plus view and input models for product categories, discounts and
 * products. Some types carry JSON nested inside string properties: ProductReponse.Decode turns its
 * GoodsGroup and Goods strings into typed lists, while CustomerReponse exposes both raw strings
 * and list properties with no method that connects them. Kol, Moeen and Tafzil records link
 * through KolCode and MoeenCode. DefaultValue reads a compact settings object with single-letter
 * keys. StringLength and Column attributes limit lengths and decimal precision wherever these
 * models are validated or mapped.
 */
using System;
using System.Collections.Generic;
using System.ComponentModel.DataAnnotations;
using System.ComponentModel.DataAnnotations.Schema;
using System.Web;
using Newtonsoft.Json;

namespace GaldaTec.ViewModels.Products
{
    /// <summary>
    /// The string properties and the Kols, Moeens and Tafzils lists are independent; nothing in
    /// this class fills the lists from the strings, unlike ProductReponse.Decode.
    /// </summary>
    public class CustomerReponse
    {
        [JsonProperty("Kol")]
        public string Kol { get; set; }

        [JsonProperty("Moeen")]
        public string Moeen { get; set; }

        [JsonProperty("BadHesab")]
        public string BadHesab { get; set; }

        [JsonProperty("HesabSetting")]
        public string HesabSetting { get; set; }

        [JsonProperty("Tafzil")]
        public string Tafzil { get; set; }

        /// <summary>
        /// No JsonProperty here, so these lists bind under their own property names.
        /// </summary>
        public List<Kol> Kols { get; set; }
        public List<Moeen> Moeens { get; set; }
        public List<Tafzil> Tafzils { get; set; }
    }
  
    public class Kol
    {
        [JsonProperty("Code")]
        public long Code { get; set; }

        [JsonProperty("CName")]
        public string CName { get; set; }

    
    }
    /// <summary>
    /// KolCode points to the Code of a Kol, so a Moeen is found under its Kol by that pair.
    /// </summary>
    public class Moeen
    {
        [JsonProperty("KolCode")]
        public long KolCode { get; set; }

        [JsonProperty("Code")]
        public long Code { get; set; }

        [JsonProperty("CName")]
        public string CName { get; set; }
    }

    /// <summary>
    /// Carries both KolCode and MoeenCode, so finding a Tafzil's parents needs no lookup through
    /// Moeen.
    /// </summary>
    public class Tafzil
    {
        /// <summary>
        /// Remain and MaxCredit are double here, while DispatchCustomerDoc uses decimal, so copying
        /// between them converts types and can lose exactness.
        /// </summary>
        [JsonProperty("Remain")]
        public double Remain { get; set; }

        [JsonProperty("KolCode")]
        public long KolCode { get; set; }

        [JsonProperty("MoeenCode")]
        public long MoeenCode { get; set; }

        [JsonProperty("TafsiliCode")]
        public long TafsiliCode { get; set; }

        [JsonProperty("HesabName")]
        public string HesabName { get; set; }

        [JsonProperty("HCode")]
        public string HCode { get; set; }

        [JsonProperty("MaxCredit")]
        public double MaxCredit { get; set; }

        [JsonProperty("PK")]
        public int Pk { get; set; }

        [JsonProperty("MCK")]
        public double Mck { get; set; }

        [JsonProperty("LastBed")]
        public string LastBed { get; set; }

        [JsonProperty("ACK")]
        public long Ack { get; set; }

        [JsonProperty("AccNum")]
        public string AccNum { get; set; }

    }
    public class Inventory
    {
        [JsonProperty("Code")]
        public long Code { get; set; }

        [JsonProperty("Mojody")]
        public double Mojody { get; set; }

   

        [JsonProperty("Name")]
        public string Name { get; set; }

    
    }

    /// <summary>
    /// Keyed by the same KolCode, MoeenCode and TafsiliCode triple as Tafzil, which lets the two be
    /// matched record by record.
    /// </summary>
    public class STelephone
    {
        [JsonProperty("KolCode")]
        public long KolCode { get; set; }

        [JsonProperty("MoeenCode")]
        public long MoeenCode { get; set; }

        [JsonProperty("TafsiliCode")]
        public long TafsiliCode { get; set; }

        [JsonProperty("CName")]
        public string CName { get; set; }

        [JsonProperty("Tel")]
        public string Tel { get; set; }

        [JsonProperty("Mobile")]
        public string Mobile { get; set; }

        [JsonProperty("Address")]
        public string Address { get; set; }

        [JsonProperty("Other")]
        public string Other { get; set; }

        [JsonProperty("LatLang")]
        public string LatLang { get; set; }

        [JsonProperty("CodeEco")]
        public string CodeEco { get; set; }

        [JsonProperty("CodeNat")]
        public string CodeNat { get; set; }

        [JsonProperty("CodePost")]
        public string CodePost { get; set; }



    }
    /// <summary>
    /// The JSON keys are Persian labels, some containing spaces, so the incoming object must use
    /// exactly these names. Any key that does not match leaves its property at 0 or null.
    /// </summary>
    public class Hesabs
    {
        [JsonProperty("تفضیلی")]
        public long TafsiliCode { get; set; }

        [JsonProperty("معین")]
        public long MoeenCode { get; set; }

        [JsonProperty("کل")]
        public long KolCode { get; set; }

        [JsonProperty("نام حساب")]
        public string CName { get; set; }

        [JsonProperty("تلفن")]
        public string Tel { get; set; }

        [JsonProperty("موبایل")]
        public string Mobile { get; set; }

        [JsonProperty("آدرس")]
        public string Address { get; set; }

        [JsonProperty("کد اقتصادی")]
        public string CodeEco { get; set; }

        [JsonProperty("کد ملی")]
        public string CodeNat { get; set; }

        [JsonProperty("کد پستی")]
        public string CodePost { get; set; }

        [JsonProperty("پیش شماره")]
        public string PreNumber { get; set; }

        [JsonProperty("کد استان")]
        public string StateCode { get; set; }

        [JsonProperty("کد شهر")]
        public string CityCode { get; set; }


    }


    public class CheckMovjodi
    {
        [JsonProperty("T")]
        public string Type { get; set; }

        /// <summary>
        /// Code is a double, unlike the long codes elsewhere in this file.
        /// </summary>
        [JsonProperty("C")]
        public double Code { get; set; }

        [JsonProperty("M")]
        public double Movjodi { get; set; }

        [JsonProperty("S")]
        public double Sub { get; set; }
    }

    public class DefaultValue
    {
        /// <summary>
        /// Gives an instance whose eleven int settings are all 0.
        /// </summary>
        public static DefaultValue With()
        {
            return new DefaultValue();
        }

        /// <summary>
        /// Several keys are not the property's initial ("R" is Driver, "B" is Moadian, "E" is
        /// Meno), so check these attributes when mapping keys.
        /// </summary>
        [JsonProperty("D")]
        public int Dashboard { get; set; }

        [JsonProperty("M")]
        public int Manager { get; set; }

        [JsonProperty("V")]
        public int Visitor { get; set; }

        [JsonProperty("C")]
        public int Customer { get; set; }

        [JsonProperty("R")]
        public int Driver { get; set; }

        [JsonProperty("G")]
        public int Garson { get; set; }

        [JsonProperty("U")]
        public int Users { get; set; }

        [JsonProperty("O")]
        public int Online { get; set; }

        [JsonProperty("K")]
        public int Kiosk { get; set; }

        [JsonProperty("B")]
        public int Moadian { get; set; }

        [JsonProperty("E")]
        public int Meno { get; set; }





        /// <summary>
        /// Ignores the instance it is called on and returns a new object. Keys missing from the
        /// JSON stay 0; for example {"D":1,"R":2} gives Dashboard 1, Driver 2 and 0 everywhere
        /// else, and a null string makes the call throw.
        /// </summary>
        public DefaultValue GetDefaultValue(string json)
        {

            return JsonConvert.DeserializeObject<DefaultValue>(json);
        }
    }
    /// <summary>
    /// Storehouses and per-store stock arrive as two separate lists under "sh" and "ivs".
    /// </summary>
    public class InventoryAllDto
    {
        /// <summary>
        /// انبار
        /// </summary>
        [JsonProperty("sh")]
        public List<StoreHouseDto> storeHouse { get; set; }


        /// <summary>
        /// موجودی کالاها
        /// </summary>
        [JsonProperty("ivs")]
        public List<InventoryStrhDto> Inventories { get; set; }

    }


    /// <summary>
    /// An unkeyed form of stock: Code is long and Mojody decimal, while InventoryStrhDto uses a
    /// string code and Inventory uses a double quantity.
    /// </summary>
    public class InventoryDto
    {
        public int CID { get; set; }
        public long Code { get; set; }

        public decimal Mojody { get; set; }
    }
    /// <summary>
    /// StrhCode and CID are strings and ints like StoreHouseDto.Code and CID, so relating a stock
    /// row to its storehouse compares those values.
    /// </summary>
    public class InventoryStrhDto
    {
        /// <summary>
        /// کد مشخصه شعبه مالک 
        /// </summary>
        [JsonProperty("ci")]
        public int CID { get; set; }

        /// <summary>
        /// کد کالا
        /// </summary>
        [JsonProperty("c")]
        public string Code { get; set; }

        /// <summary>
        /// موجودی 
        /// </summary>
        [JsonProperty("m")]
        public decimal Mojody { get; set; }

        /// <summary>
        /// نام کالا
        /// </summary>
        [JsonProperty("n")]
        public string Name { get; set; }

        /// <summary>
        /// کد انبار
        /// </summary>
        [JsonProperty("sc")]
        public string StrhCode { get; set; }

    }

    /// <summary>
    /// No JsonProperty attributes, so ProductReponse.Decode matches JSON keys to these names.
    /// </summary>
    public class ProdcutCategoryView
    {
        public long id { get; set; }         //موجودیت
        public int CID { get; set; }          //کدشعبه
        public long Code { get; set; }              //کد حسابداری
        /// <summary>
        /// StringLength is enforced only where DataAnnotations validation runs; assigning a longer
        /// value directly is not stopped.
        /// </summary>
        [StringLength(255)]
        public string CName { get; set; }			//نام
        public bool IsService { get; set; }	        //خدماتی
        public long Parent { get; set; }         //موجودیت پدر
    }
    public class ProductDiscountView
    {
        public int ID { get; set; }
        public int? CID { get; set; }                         //کدشعبه
        [StringLength(15)]
        public string PID { get; set; }                         //کد کالا
        public string ProductName { get; set; }                         //نام کالا
        [StringLength(15)]
        public string AccId { get; set; }                    //کد حساب
        [StringLength(15)]
        public string AccName { get; set; }                    //نام حساب
        /// <summary>
        /// decimal(5, 2) holds at most three digits before the point, so 12.5 fits but 1000 does
        /// not.
        /// </summary>
        [Column(TypeName = "decimal(5, 2)")]
        public decimal? DisValue { get; set; }                   //تخفیف 
    }

    /// <summary>
    /// Input mirror of ProductDiscountView without the ProductName and AccName display fields.
    /// </summary>
    public class ProductDiscountInput
    {
        public int ID { get; set; }
        public int? CID { get; set; }                         //کدشعبه
        [StringLength(15)]
        public string PID { get; set; }                         //کد کالا
        [StringLength(15)]
        public string AccId { get; set; }                    //کد حساب
        [Column(TypeName = "decimal(5, 2)")]
        public decimal? DisValue { get; set; }                   //تخفیف 

    }


    /// <summary>
    /// Holds nested JSON as strings, which stay as they are until Decode is called.
    /// </summary>
    public class ProductReponse
    {
        [JsonProperty("GoodsGroup")]
        public string GoodsGroup { get; set; }

        [JsonProperty("Goods")]
        public string Goods { get; set; }

        /// <summary>
        /// LPrices is not read by Decode, so it stays a string.
        /// </summary>
        [JsonProperty("LPrices")]
        public string LPrices { get; set; }

        public List<ProdcutCategoryView> groups { get; set; }

        public List<ProductView> products { get; set; }

        /// <summary>
        /// Must run before groups or products are read; until then both are null. groups is
        /// assigned before products, so if parsing Goods throws, groups is already set. A null
        /// GoodsGroup or Goods makes the call throw.
        /// </summary>
        public void Decode() {

            // Uses default settings, unlike DispatchJson.Settings, so JSON keys map to property
            // names such as id and CName.
            groups = JsonConvert.DeserializeObject<List<ProdcutCategoryView>>(GoodsGroup);
            products = JsonConvert.DeserializeObject<List<ProductView>>(Goods);

        }

    }
    public class ProductView
    {
        public long Id { get; set; }
        public int? CID { get; set; }
        public long? Code { get; set; }

        public long? GroupCode { get; set; }

        [StringLength(255)]
        public string CName { get; set; }

        [StringLength(250)]
        public string CLatin { get; set; }

        [StringLength(50)]
        public string Barcode { get; set; }

        [StringLength(50)]
        public string UnitName_1 { get; set; }

        [StringLength(50)]
        public string FaniNum { get; set; }


        /// <summary>
        /// decimal(10, 3) allows up to seven digits before the point, so 9999999.999 is the largest
        /// value.
        /// </summary>
        [Column(TypeName = "decimal(10, 3)")]
        public decimal? Equal { get; set; }

        [StringLength(250)]
        public string Other { get; set; }

        /// <summary>
        /// The five price levels are double, whereas the percentages and weight below are decimal.
        /// </summary>
        public double? Price_1 { get; set; }
        public double? Price_2 { get; set; }
        public double? Price_3 { get; set; }
        public double? Price_4 { get; set; }
        public double? Price_5 { get; set; }

        [StringLength(50)]
        public string Country { get; set; }

        [Column(TypeName = "decimal(18, 2)")]
        public decimal? VATPercent { get; set; }

        [Column(TypeName = "decimal(18, 2)")]
        public decimal? DealerPercent { get; set; }

        [Column(TypeName = "decimal(18, 3)")]
        public decimal? Weight { get; set; }

        public long? ParentID { get; set; }

        public bool IsActive { get; set; }

        public int? OrderPoint { get; set; }

        public double? LF { get; set; }

        public double? LK { get; set; }

        public double? AvarezPercent { get; set; }

        public double? CashPercent { get; set; }

        public double? DiscontPer { get; set; }


        [StringLength(50)]
        public string UnitName_2 { get; set; }

        /// <summary>
        /// Not nullable, so a missing value reads as 0.
        /// </summary>
        public decimal TaxAmount { get; set; }
    }
    /// <summary>
    /// Adds two independent flags; nothing here keeps IsSelected and BeforeSelected in step.
    /// </summary>
    public class ProductViewSelectingMode : ProductView
    {
        public bool IsSelected { get; set; }
        public bool BeforeSelected { get; set; }
    }





    /// <summary>
    /// انبارها
    /// </summary>
    public class StoreHouseDto
    {

        /// <summary>
        /// مشخصه شعبه
        /// </summary>
        [JsonProperty("ci")]
        public int CID { get; set; }            //مشخصه شعبه مالک کالا

        /// <summary>
        /// کد حسابداری
        /// </summary>
        [JsonProperty("c")]
        public string Code { get; set; }

        /// <summary>
        /// نام
        /// </summary>
        [JsonProperty("n")]
        public string Name { get; set; }        //نام
    }
}
