/*
 * Resolves account code paths for Prireren as backslash-delimited strings shaped like the Default
 * and Base constants. One GetStrCode overload reads a JSON object that maps a key to a book ID and
 * returns that book's strCode through the inherited Prireren connection, with fixed defaults as
 * the fallback. The other overload searches a local PrirerenCode.json list and seeds the file from
 * GetFirstSokans when it is absent. The class is also the record type written to that file, with
 * ID, Name, Title, Path and Base as its fields. The book lookup needs the constructor that takes a
 * connection, because the parameterless one leaves sp unset.
 */
using BravoFen.AccountingEntitiy.Prireren;
using BravoFen.AccountingEntitiy.Prireren.DAL;
using BravoFen.Model;
using CyviTec.Tools;
using Newtonsoft.Json;
using Newtonsoft.Json.Linq;
using System;
using System.Collections.Generic;
using System.IO;
using System.Linq;

namespace BravoFen.AccountingEntitiy.Prireren
{
    public class PrirerenCode : BaseEntity
    {
        public PrirerenCode()
        {

        }

        public static PrirerenCode With()
        {
            return new PrirerenCode();
        }

        public int ID { get; set; }
        public string Name { get; set; }
        public string Title { get; set; }
        public string Path { get; set; }
        public string Base { get; set; }


        public const string Other = "Other";
        public const string Bank = "Bank";
        public const string Bed = "Bed";
        public const string BakSell = "BakSell";
        /// <summary>
        /// The Default constants are full paths that end in a backslash. The Base constants are
        /// only the top-level prefix of each group.
        /// </summary>
        public const string DefaultKala = "\\110500\\1150\\";
        public const string DefaultCategory = "\\110500\\1150\\1\\1\\";
        public const string DefaultCash = "\\100100\\1010\\";
        public const string DefaultPerson = "\\110250\\1125\\";
        public const string DefaultBank = "\\100200\\1020\\";
        public const string BaseKala = "\\110500\\";
        public const string BaseCash = "\\100100\\";
        public const string BasePerson = "\\110250\\";
        /// <summary>
        /// BaseCategory has the same value as BaseKala.
        /// </summary>
        public const string BaseCategory = "\\110500\\";
        public const string BaseBank = "\\100200\\";
        public const string BaseVosolCash = "\\110200\\";

        public const string Bes = "Bes";
        public const string DlDoc = "DlDoc";
        public const string Dealer = "Dealer";
        public const string DisBuy = "DisBuy";
        public const string DisSell = "DisSell";
        public const string RecDoc = "RecDoc";
        public const string Cash = "Cash";
        public const string Sell = "Sell";
        public const string Cost = "Cost";
        public const string Buy = "Buy";

        public const string Maliat = "Maliat";
        public const string Awarez = "Awarez";
        public const string Prize = "Prize";
        public const string Kala = "Kala";
        public const string Category = "Category";
        /// <summary>
        /// Person holds "Bed", the same value as Bed, so lookups by Person hit the "Bed" cases.
        /// </summary>
        public const string Person = "Bed";

        public static PrirerenCode With(ConnectionStringModel connectionString)
        {
            return new PrirerenCode(connectionString);
        }

        public PrirerenCode(ConnectionStringModel connectionString)
        {
            SetDbConnection(connectionString);
        }

        /// <summary>
        /// hesabs is a JSON object keyed by names such as "Kala". For example, {"Kala":12} looks up
        /// the book with BID 12 and returns its strCode with a trailing backslash. A missing key
        /// converts to 0. Invalid JSON, a book that isn't found, or an unset sp throws, and the
        /// catch then returns the default for Kala, Cash, Bed or Bank, or "" for any other name.
        /// </summary>
        public string GetStrCode(string Str, string hesabs)
        {
            string json = hesabs;

            try
            {
                JObject hesabObj = JObject.Parse(json);
                var bid = Convert.ToInt32(hesabObj[Str]);
                // The added backslash gives the result the same trailing separator as the Default
                // constants.
                return sp.Books.FirstOrDefault(x => x.BID == bid).strCode + "\\";
            }
            catch (Exception)
            {
                switch (Str)
                {
                    case "Kala":
                        return DefaultKala;

                    case "Cash":
                        return DefaultCash;

                    case "Bed":
                        return DefaultPerson;

                    case "Bank":
                        return DefaultBank;

                    default:
                        return "";
                }
            }
        }

        /// <summary>
        /// Seeds PrirerenCode.json in the working directory on first use, then looks up name in it.
        /// </summary>
        public string GetStrCode(string name)
        {
            // The file is relative to the working directory and is written only when it is absent,
            // so later changes to the seed list never reach an existing file.
            if(!File.Exists("PrirerenCode.json"))File.WriteAllText("PrirerenCode.json",JsonConvert.SerializeObject(GetFirstSokans()));
            var file=File.ReadAllText("PrirerenCode.json");
            string path = "";
            try
            {
                // Names match exactly, and the first match wins. The seed entries never set Path,
                // so a seeded name such as "Maliat" returns null.
                var prireren=JsonConvert.DeserializeObject<List<PrirerenCode>>(file).FirstOrDefault(x=>x.Name==name);
                // A name found in the file returns its stored path. Otherwise the
                // switch returns a fixed base code, or null for unlisted names.
                if(prireren !=null )return prireren.Path;
                switch (name)
                {
                    case "Kala":return BaseKala;

                    case "Cash":return BaseCash;

                    // "Category" maps to BaseKala, which has the same value as BaseCategory.
                    case "Category":return BaseKala;

                    case "Bed":return BasePerson;

                    case "Bank":return BaseBank;

                    default: return null;
                }
            }
            catch (Exception ex)
            {
                // Unreadable JSON ends here, and the method then returns "" rather than the null
                // returned for unlisted names.
                CyviTec.Tools.LogUtils.WriteException(ex.Message, "کد های سکان");
            }
            return path;
        }
        /// <summary>
        /// Builds the six seed entries written to PrirerenCode.json, each with Base "-1" and no Path.
        /// </summary>
        public List<PrirerenCode> GetFirstSokans()
        {
            // DbConnection must not be null here, because each construction passes it to
            // SetDbConnection, which reads its SoftwareName.
            var lst= new List<PrirerenCode>();
            // Each entry is a full PrirerenCode, so with DbConnection set every construction opens a
            // new PrirerenConnection that is never disposed.
            var item = new PrirerenCode(DbConnection);
            item.ID = 1;
            item.Name = RecDoc;
            item.Title = "ا.و.ن صندوق";
            item.Base ="-1";
            lst.Add(item);
            item = new PrirerenCode(DbConnection);
            item.ID = 2;
            item.Name = DisSell;
            item.Title = "تخفیفات فروش";
            item.Base ="-1";
            lst.Add(item);
            item = new PrirerenCode(DbConnection);
            item.ID = 3;
            item.Name = Maliat;
            item.Title = "مالیات";
            item.Base ="-1";
            lst.Add(item);
            item = new PrirerenCode(DbConnection);
            item.ID = 4;
            item.Name = Awarez;
            item.Title = "عوارض";
            item.Base ="-1";
            lst.Add(item);
            item = new PrirerenCode(DbConnection);
                item.ID = 5;
            item.Name = Prize;
            item.Title = "اشانتیون";
            item.Base ="-1";
            lst.Add(item);
            item = new PrirerenCode(DbConnection);
            item.ID = 6;
            item.Name = Other;
            item.Title = "اشخاص متفرقه";
            item.Base ="-1";
            lst.Add(item);
            return lst;
        }
    }
}
