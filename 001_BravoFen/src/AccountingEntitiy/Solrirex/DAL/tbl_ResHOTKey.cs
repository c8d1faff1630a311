/*
 * Builds SQL statement text for the tbl_ResHOTKey table from property values; it does not run the
 * statements. Each property setter on tbl_ResHOTKey raises a matching flag in z_bool, and Insert
 * and the SET part of Update include only the flagged columns. A tbl_ResHOTKey_Criteria held in
 * Where carries its own flags. Update, Delete and SearchSQL turn those flags into WHERE conditions
 * joined by AND, followed by any raw MyWhere text. The criteria object also collects its
 * conditions into its own string as each setter runs, in the order the setters are called.
 */
using System;
using System.Data.SqlClient;

using System.Net.Mail;
using Newtonsoft.Json;

namespace BravoFen.AccountingEntitiy.Solrirex.DAL
{
    public class tbl_ResHOTKey : BaseEntity
    {
        /// <summary>
        /// Per-column flags that tell the SQL builders which properties were assigned. They start
        /// false as struct defaults, and nothing in this class clears them, so once a column is set
        /// it stays included for every later Insert or Update.
        /// </summary>
        public struct IsDirty_tbl_ResHOTKey
        {
            public bool m_BtnLabel;
            public bool m_GoodsCode;
            public bool m_imgIndex;
            public bool m_Tag;
        }
        private string m_BtnLabel;
        private long m_GoodsCode;
        private int m_imgIndex;
        private int m_Tag;
        /// <summary>
        /// Conditions for Update, Delete and SearchSQL. The constructor creates this object so
        /// those methods can read its flags without a null check.
        /// </summary>
        private tbl_ResHOTKey_Criteria z_WhereClause;

        /// <summary>
        /// A public mutable struct field. The setters change its members in place, and callers can
        /// read it to see which properties were assigned.
        /// </summary>
        public IsDirty_tbl_ResHOTKey z_bool;

        public tbl_ResHOTKey()
        {
            z_WhereClause = new tbl_ResHOTKey_Criteria();
        }
        /// <summary>
        /// Assigning marks the column for Insert and Update even when the value is null or
        /// unchanged. A null label later becomes an empty quoted string, not SQL NULL.
        /// </summary>
        public string BtnLabel
        {
            get { return m_BtnLabel; }
            set
            {
                z_bool.m_BtnLabel = true;
                m_BtnLabel = value;
            }
        }
        public long GoodsCode
        {
            get { return m_GoodsCode; }
            set
            {
                z_bool.m_GoodsCode = true;
                m_GoodsCode = value;
            }
        }
        public int imgIndex
        {
            get { return m_imgIndex; }
            set
            {
                z_bool.m_imgIndex = true;
                m_imgIndex = value;
            }
        }
        public int Tag
        {
            get { return m_Tag; }
            set
            {
                z_bool.m_Tag = true;
                m_Tag = value;
            }
        }

        /// <summary>
        /// The criteria object can be replaced, but a null value would make Update, Delete and
        /// SearchSQL throw when they read its flags.
        /// </summary>
        public tbl_ResHOTKey_Criteria Where
        {
            get { return z_WhereClause; }
            set { z_WhereClause = value; }
        }
        /// <summary>
        /// Returns the INSERT text only. It makes two passes over the same flags in the same fixed
        /// order so the column list and the VALUES list line up one to one. Example: with BtnLabel
        /// "Tea" and GoodsCode 1205 set, the result is INSERT INTO tbl_ResHOTKey ( BtnLabel ,
        /// GoodsCode) VALUES ('Tea' , '1205').
        /// </summary>
        public string Insert()
        {
            string z_sep;
            string z_sql;
            z_sep = "";
            z_sql = "INSERT INTO tbl_ResHOTKey ( ";
            if (z_bool.m_BtnLabel)
            {
                z_sql = z_sql + z_sep + "BtnLabel";
                z_sep = " , ";
            }
            if (z_bool.m_GoodsCode)
            {
                z_sql = z_sql + z_sep + "GoodsCode";
                z_sep = " , ";
            }
            if (z_bool.m_imgIndex)
            {
                z_sql = z_sql + z_sep + "imgIndex";
                z_sep = " , ";
            }
            if (z_bool.m_Tag)
            {
                z_sql = z_sql + z_sep + "Tag";
                z_sep = " , ";
            }
            // z_sep is reset here so the first value is not preceded by the comma left over from
            // the column list.
            z_sql += ") VALUES (";
            z_sep = "";
            if (z_bool.m_BtnLabel)
            {
                // Single quotes are doubled to keep the value inside its SQL literal, so Chef's
                // becomes 'Chef''s'. The numeric columns below are also written as quoted text.
                z_sql = z_sql + z_sep + "'" + m_BtnLabel?.Replace("'", "''") + "'";
                z_sep = " , ";
            }
            if (z_bool.m_GoodsCode)
            {
                z_sql = z_sql + z_sep + "'" + m_GoodsCode.ToString() + "'";
                z_sep = " , ";
            }
            if (z_bool.m_imgIndex)
            {
                z_sql = z_sql + z_sep + "'" + m_imgIndex.ToString() + "'";
                z_sep = " , ";
            }
            if (z_bool.m_Tag)
            {
                z_sql = z_sql + z_sep + "'" + m_Tag.ToString() + "'";
                z_sep = " , ";
            }
            z_sql += ")";
            return z_sql;
        }
        /// <summary>
        /// Builds SET from the entity's own flags and WHERE from the criteria flags, both in the
        /// fixed order BtnLabel, GoodsCode, imgIndex, Tag, with MyWhere last. Example: Tag 4 set on
        /// the entity and GoodsCode 9 set on Where gives UPDATE tbl_ResHOTKey SET Tag='4' WHERE
        /// GoodsCode='9'.
        /// </summary>
        public string Update()
        {
            string z_sep;
            string z_sql;
            z_sep = "";
            z_sql = "UPDATE tbl_ResHOTKey SET ";
            if (z_bool.m_BtnLabel)
            {
                z_sql = z_sql + z_sep + "BtnLabel='" + m_BtnLabel?.Replace("'", "''") + "'";
                z_sep = " , ";
            }
            if (z_bool.m_GoodsCode)
            {
                z_sql = z_sql + z_sep + "GoodsCode='" + m_GoodsCode.ToString() + "'";
                z_sep = " , ";
            }
            if (z_bool.m_imgIndex)
            {
                z_sql = z_sql + z_sep + "imgIndex='" + m_imgIndex.ToString() + "'";
                z_sep = " , ";
            }
            if (z_bool.m_Tag)
            {
                z_sql = z_sql + z_sep + "Tag='" + m_Tag.ToString() + "'";
                z_sep = " , ";
            }
            // The separator becomes WHERE for the first criterion and AND after that. If no
            // criterion flag is set, no WHERE keyword is written.
            z_sep = " WHERE ";
            if (z_WhereClause.z_bool.m_BtnLabel)
            {
                z_sql = z_sql + z_sep + "BtnLabel='" + z_WhereClause.BtnLabel?.Replace("'", "''") + "'";
                z_sep = " AND ";
            }
            if (z_WhereClause.z_bool.m_GoodsCode)
            {
                z_sql = z_sql + z_sep + "GoodsCode='" + z_WhereClause.GoodsCode.ToString() + "'";
                z_sep = " AND ";
            }
            if (z_WhereClause.z_bool.m_imgIndex)
            {
                z_sql = z_sql + z_sep + "imgIndex='" + z_WhereClause.imgIndex.ToString() + "'";
                z_sep = " AND ";
            }
            if (z_WhereClause.z_bool.m_Tag)
            {
                z_sql = z_sql + z_sep + "Tag='" + z_WhereClause.Tag.ToString() + "'";
                z_sep = " AND ";
            }
            // MyWhere is appended verbatim, so it must already be a complete SQL condition with
            // its own quoting.
            if (z_WhereClause.z_bool.MyWhere)
            {
                z_sql = z_sql + z_sep + z_WhereClause.MyWhere;
                z_sep = " AND ";
            }
            return z_sql;
        }
        /// <summary>
        /// Uses only the criteria object, not the entity's own values. With no criterion flagged,
        /// the result is DELETE FROM tbl_ResHOTKey with no WHERE clause, which covers every row.
        /// </summary>
        public string Delete()
        {
            string z_sep;
            string z_sql;
            z_sep = " WHERE ";
            z_sql = "DELETE FROM tbl_ResHOTKey";
            if (z_WhereClause.z_bool.m_BtnLabel)
            {
                z_sql = z_sql + z_sep + "BtnLabel='" + z_WhereClause.BtnLabel?.Replace("'", "''") + "'";
                z_sep = " AND ";
            }
            if (z_WhereClause.z_bool.m_GoodsCode)
            {
                z_sql = z_sql + z_sep + "GoodsCode='" + z_WhereClause.GoodsCode.ToString() + "'";
                z_sep = " AND ";
            }
            if (z_WhereClause.z_bool.m_imgIndex)
            {
                z_sql = z_sql + z_sep + "imgIndex='" + z_WhereClause.imgIndex.ToString() + "'";
                z_sep = " AND ";
            }
            if (z_WhereClause.z_bool.m_Tag)
            {
                z_sql = z_sql + z_sep + "Tag='" + z_WhereClause.Tag.ToString() + "'";
                z_sep = " AND ";
            }
            if (z_WhereClause.z_bool.MyWhere)
            {
                z_sql = z_sql + z_sep + z_WhereClause.MyWhere;
                z_sep = " AND ";
            }
            return z_sql;
        }
        /// <summary>
        /// Assembles WHERE the same way Delete does, but on SELECT *, so one criteria object yields
        /// the same conditions in the same order for searching and deleting.
        /// </summary>
        public string SearchSQL()
        {
            string z_sep;
            string z_sql;
            z_sep = " WHERE ";
            z_sql = "SELECT * FROM tbl_ResHOTKey";
            if (z_WhereClause.z_bool.m_BtnLabel)
            {
                z_sql = z_sql + z_sep + "BtnLabel='" + z_WhereClause.BtnLabel?.Replace("'", "''") + "'";
                z_sep = " AND ";
            }
            if (z_WhereClause.z_bool.m_GoodsCode)
            {
                z_sql = z_sql + z_sep + "GoodsCode='" + z_WhereClause.GoodsCode.ToString() + "'";
                z_sep = " AND ";
            }
            if (z_WhereClause.z_bool.m_imgIndex)
            {
                z_sql = z_sql + z_sep + "imgIndex='" + z_WhereClause.imgIndex.ToString() + "'";
                z_sep = " AND ";
            }
            if (z_WhereClause.z_bool.m_Tag)
            {
                z_sql = z_sql + z_sep + "Tag='" + z_WhereClause.Tag.ToString() + "'";
                z_sep = " AND ";
            }
            if (z_WhereClause.z_bool.MyWhere)
            {
                z_sql = z_sql + z_sep + z_WhereClause.MyWhere;
                z_sep = " AND ";
            }
            return z_sql;
        }
    }
    /// <summary>
    /// Holds filter values for tbl_ResHOTKey statements. Besides flagging its field, each setter
    /// appends a condition to _zWhereClause in call order, and WhereClause returns that text.
    /// </summary>
    public class tbl_ResHOTKey_Criteria
    {
        public struct IsDirty_tbl_ResHOTKey_Criteria
        {
            public bool m_BtnLabel;
            public bool m_GoodsCode;
            public bool m_imgIndex;
            public bool m_Tag;
            public bool MyWhere;
        }
        private string m_BtnLabel;
        private long m_GoodsCode;
        private int m_imgIndex;
        private int m_Tag;
        private string z_MyWhere;
        /// <summary>
        /// The accumulated condition text. It starts null, and C# treats null as empty in
        /// concatenation, so the first append yields just the new condition.
        /// </summary>
        private string _zWhereClause;

        public IsDirty_tbl_ResHOTKey_Criteria z_bool;
        /// <summary>
        /// Prefix for the next appended condition: a single space before the first one, then AND
        /// before each later one.
        /// </summary>
        private string z_sep = " ";
        public tbl_ResHOTKey_Criteria()
        {

        }
        /// <summary>
        /// Setting a property twice appends a second condition to _zWhereClause. The getter,
        /// Update, Delete and SearchSQL see only the last value.
        /// </summary>
        public string BtnLabel
        {
            get { return m_BtnLabel; }
            set
            {
                z_bool.m_BtnLabel = true;
                m_BtnLabel = value;
                if (z_bool.m_BtnLabel)
                {
                    _zWhereClause = _zWhereClause + z_sep + "BtnLabel='" + BtnLabel?.Replace("'", "''") + "'";
                    z_sep = " AND ";
                }
            }
        }
        public long GoodsCode
        {
            get { return m_GoodsCode; }
            set
            {
                z_bool.m_GoodsCode = true;
                m_GoodsCode = value;
                if (z_bool.m_GoodsCode)
                {
                    _zWhereClause = _zWhereClause + z_sep + "GoodsCode='" + GoodsCode.ToString() + "'";
                    z_sep = " AND ";
                }
            }
        }
        public int imgIndex
        {
            get { return m_imgIndex; }
            set
            {
                z_bool.m_imgIndex = true;
                m_imgIndex = value;
                if (z_bool.m_imgIndex)
                {
                    _zWhereClause = _zWhereClause + z_sep + "imgIndex='" + imgIndex.ToString() + "'";
                    z_sep = " AND ";
                }
            }
        }
        public int Tag
        {
            get { return m_Tag; }
            set
            {
                z_bool.m_Tag = true;
                m_Tag = value;
                if (z_bool.m_Tag)
                {
                    _zWhereClause = _zWhereClause + z_sep + "Tag='" + Tag.ToString() + "'";
                    z_sep = " AND ";
                }
            }
        }
        /// <summary>
        /// The raw fragment is appended unchanged. Its flag makes the entity builders add it after
        /// the typed conditions.
        /// </summary>
        public string MyWhere
        {
            get { return z_MyWhere; }
            set
            {
                z_bool.MyWhere = true;
                z_MyWhere = value;
                if (z_bool.MyWhere)
                {
                    _zWhereClause = _zWhereClause + z_sep + z_MyWhere;
                    z_sep = " AND ";
                }
            }
        }
        /// <summary>
        /// Returns the accumulated text without a WHERE keyword, or null if no setter has run.
        /// Example: setting Tag to 3 and then GoodsCode to 7 gives " Tag='3' AND GoodsCode='7'".
        /// This follows call order, unlike the fixed order used by the entity builders.
        /// </summary>
        public string WhereClause()
        {
            return _zWhereClause;
        }
    }
}
