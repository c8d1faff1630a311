/*
 * Reads and adds product groups through the inherited db connection, set by With or the connection
 * constructor. Listing merges top-level groups from tbl_GoodsGroup with goods flagged HaveChild,
 * which act as second-level groups, and adds child and product counts to each row. Adding a group
 * reuses an existing row with the same name and service flag, or else allocates the next code
 * itself. Fetching one group parses its code as a number before any query runs. InsertGroup and
 * Fetch return failures in ResponseAcc with HasError set, while FetchList lets exceptions
 * propagate.
 */
using System;
using CyviTec.Tools;
using BravoFen.Model;
using System.Data;
using System.Collections.Generic;
using BravoFen.Domains.Products;

namespace BravoFen.AccountingEntitiy.Solrirex
{
    public class SolrirexCategory : DAL.tbl_GoodsGroup
    {
        public SolrirexCategory()
        {

        }
        public static SolrirexCategory With(ConnectionStringModel dbConnection)
        {
            return new SolrirexCategory(dbConnection);
        }
        public SolrirexCategory(ConnectionStringModel dbConnection)
        {
            SetDbConnection(dbConnection);
        }
        /// <summary>
        /// The list query returns columns named Parent, Level, ChieldCount and ProductCount:
        /// top-level groups get Parent 0 and Level 0, and HaveChild goods get their GroupCode as
        /// Parent and Level 1.
        /// </summary>
        public long Parent { get; set; }
        public int Level { get; set; }
        public int ChieldCount { get; set; }
        public int ProductCount { get; set; }
        public async System.Threading.Tasks.Task<List<SolrirexCategory>> FetchList()
        {
            // For a top-level group, ChieldCount counts its goods with HaveChild=1 and
            // ProductCount counts its plain goods whose ParentId is null or 0.
            string SQL = "select Code,CName,IsService,Parent=0,Level=0,CPrinter='N',(select count(Code) from tbl_goods where groupcode=tbl_GoodsGroup.Code and HaveChild=1)as ChieldCount,(select count(Code) from tbl_goods where groupcode=tbl_GoodsGroup.Code and HaveChild=0 and isnull(ParentId,0)=0) as ProductCount  from tbl_GoodsGroup";
            // For a HaveChild good, ProductCount counts goods whose ParentId is that good's Code;
            // UNION also drops rows that come out identical.
            SQL = SQL + " union select Code,CName,IsService = 0,Parent = GroupCode,Level=1,CPrinter='N',ChieldCount=0,(select count(code) from tbl_Goods as T where isnull(T.ParentId,0)=tbl_Goods.Code)as ProductCount from tbl_Goods where HaveChild = 1";
            DataTable dt = await db.Select(SQL);
            return ConvertDataTable<SolrirexCategory>(dt);
        }

        public async System.Threading.Tasks.Task<ResponseAcc<int>> InsertGroup(string name, bool isService)
        {
            ResponseAcc<int> res = new ResponseAcc<int>();
            if (string.IsNullOrWhiteSpace(name))
            {
                res.HasError = true;
                res.ErrorMessage = "نام گروه نمی تواند خالی باشد";
                return res;
            }
            try
            {
                // The trimmed name goes through SafeFarsiStrReverse before quotes are doubled, and
                // the N prefix makes it a Unicode literal; the same text serves the duplicate
                // check and the insert, so both compare the stored form.
                string sqlName = "N'"+StringUtils.SafeFarsiStrReverse(name.Trim()).Replace("'", "''")+"'";
                int service = (isService ? 1 : 0);
                var checkRepeat=await db.Select("SELECT Code FROM tbl_GoodsGroup WHERE CName="+sqlName+" AND ISNULL(IsService,0)="+service.ToString());
                // A matching name with the same service flag, a null IsService counting as 0,
                // returns the existing Code without HasError, so repeated calls add no rows.
                if(checkRepeat.Rows.Count>0)
                {
                    res.Response = Convert.ToInt32(checkRepeat.Rows[0][0]);
                    return res;
                }
                var checkCode=await db.Select("SELECT ISNULL(MAX(Code),0) FROM tbl_GoodsGroup");
                // New codes start above 99: an empty table gives MAX 0, so the code is 100; if the
                // highest code is 250 the new one is 251.
                int code=Math.Max(99,Convert.ToInt32(checkCode.Rows[0][0]))+1;
                string query="INSERT INTO tbl_GoodsGroup(Code,CName,IsService) "+
                    "VALUES("+code.ToString()+","+sqlName+","+service.ToString()+")";
                if(!await db.ExecuteQuery(query))
                {
                    res.HasError=true;
                    // A failed insert reports db.HasError when it has text, otherwise a fixed
                    // message.
                    res.ErrorMessage=string.IsNullOrEmpty(db.HasError) ? "درج گروه با خطا مواجه شد" : db.HasError;
                    return res;
                }
                res.Response=code;
            }
            catch (Exception ex)
            {
                res.HasError = true;
                res.ErrorMessage = "خطایی در حین درج گروه رخ داده است\n" + ex.Message;
                return res;
            }
            return res;
        }

        public async System.Threading.Tasks.Task<ResponseAcc<Category>> Fetch(string code)
        {
            ResponseAcc<Category> res = new ResponseAcc<Category>();
            try
            {
                // A code that is not a whole number is reported as not found without querying, and
                // only the parsed number goes into the SQL.
                if (!long.TryParse(code, out long codeNumber))
                {
                    res.HasError=true;
                    res.ErrorMessage="گروه پیدا نشد";
                    return res;
                }
                // Columns are aliased Name and Printer for the Category result, with the same
                // counts as the list query; no matching row gives the same not-found message as a
                // bad code.
                var query= "select Code,CName as Name,IsService,Parent=0,Level=0, Printer='N',(select count(Code) from tbl_goods where groupcode=tbl_GoodsGroup.Code and HaveChild=1)as ChieldCount,(select count(Code) from tbl_goods where groupcode=tbl_GoodsGroup.Code and HaveChild=0 and isnull(ParentId,0)=0) as ProductCount  from tbl_GoodsGroup where code="+codeNumber.ToString();
                var dt=await db.Select(query);
                if(dt.Rows.Count>0)
                {
                    res.Response=GetItem<Category>(dt.Rows[0]);
                    return res;
                }
                res.HasError=true;
                res.ErrorMessage="گروه پیدا نشد";
            }
            catch(Exception ex)
            {
                res.HasError = true;
                res.ErrorMessage = "خطایی در حین اتصال به بانک اطلاعاتی رخ داده است\n"+ex.Message;
            }
            return res;
        }
    }
}
