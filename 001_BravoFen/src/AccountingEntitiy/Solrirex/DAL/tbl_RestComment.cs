/*
 * Builds SQL statement text for the tbl_RestComment table from its CName and Tag properties.
 * Setters flag columns in z_bool, and Insert and Update include only the flagged columns, in the
 * fixed order CName then Tag. Update, Delete and SearchSQL take their WHERE conditions from the
 * flags of the tbl_RestComment_Criteria held in Where. The criteria class separately collects
 * conditions into a string, in setter call order, which WhereClause returns.
 */
using System;
using System.Data.SqlClient;

using System.Net.Mail;
using Newtonsoft.Json;

namespace BravoFen.AccountingEntitiy.Solrirex.DAL
{
    public class tbl_RestComment : BaseEntity
    {
        /// <summary>
        /// Flags start false and only the property setters here set them. A column is written once
        /// assigned, even to its default value: Tag = 0 still emits Tag='0'.
        /// </summary>
        public struct IsDirty_tbl_RestComment
        {
            public bool m_CName;
            public bool m_Tag;
        }
        private string m_CName;
        private int m_Tag;
        /// <summary>
        /// Created in the constructor. Update, Delete and SearchSQL read its flags directly, so it
        /// must stay non-null.
        /// </summary>
        private tbl_RestComment_Criteria z_WhereClause;

        public IsDirty_tbl_RestComment z_bool;

        public tbl_RestComment()
        {
            z_WhereClause = new tbl_RestComment_Criteria();
        }
        public string CName
        {
            get { return m_CName; }
            set
            {
                z_bool.m_CName = true;
                m_CName = value;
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

        public tbl_RestComment_Criteria Where
        {
            get { return z_WhereClause; }
            set { z_WhereClause = value; }
        }
        /// <summary>
        /// The column list and the VALUES list come from two passes over the same flags in the same
        /// order, which keeps them aligned. Example: CName "No salt" and Tag 2 give INSERT INTO
        /// tbl_RestComment ( CName , Tag) VALUES ('No salt' , '2').
        /// </summary>
        public string Insert()
        {
            string z_sep;
            string z_sql;
            z_sep = "";
            z_sql = "INSERT INTO tbl_RestComment ( ";
            if (z_bool.m_CName)
            {
                z_sql = z_sql + z_sep + "CName";
                z_sep = " , ";
            }
            if (z_bool.m_Tag)
            {
                z_sql = z_sql + z_sep + "Tag";
                z_sep = " , ";
            }
            z_sql += ") VALUES (";
            z_sep = "";
            if (z_bool.m_CName)
            {
                // A null CName with its flag set yields '' because null concatenates as empty.
                // Quotes inside the text are doubled.
                z_sql = z_sql + z_sep + "'" + m_CName?.Replace("'", "''") + "'";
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
        /// Example: CName "Spicy" set on the entity and Tag 5 set on Where gives UPDATE
        /// tbl_RestComment SET CName='Spicy' WHERE Tag='5'. With no criteria flags, no WHERE is
        /// added.
        /// </summary>
        public string Update()
        {
            string z_sep;
            string z_sql;
            z_sep = "";
            z_sql = "UPDATE tbl_RestComment SET ";
            if (z_bool.m_CName)
            {
                z_sql = z_sql + z_sep + "CName='" + m_CName?.Replace("'", "''") + "'";
                z_sep = " , ";
            }
            if (z_bool.m_Tag)
            {
                z_sql = z_sql + z_sep + "Tag='" + m_Tag.ToString() + "'";
                z_sep = " , ";
            }
            z_sep = " WHERE ";
            if (z_WhereClause.z_bool.m_CName)
            {
                z_sql = z_sql + z_sep + "CName='" + z_WhereClause.CName?.Replace("'", "''") + "'";
                z_sep = " AND ";
            }
            if (z_WhereClause.z_bool.m_Tag)
            {
                z_sql = z_sql + z_sep + "Tag='" + z_WhereClause.Tag.ToString() + "'";
                z_sep = " AND ";
            }
            // Raw MyWhere text goes last, after the typed conditions, and is joined with AND when
            // any conditions come before it.
            if (z_WhereClause.z_bool.MyWhere)
            {
                z_sql = z_sql + z_sep + z_WhereClause.MyWhere;
                z_sep = " AND ";
            }
            return z_sql;
        }
        /// <summary>
        /// Conditions come only from Where; the entity's own CName and Tag are ignored here.
        /// </summary>
        public string Delete()
        {
            string z_sep;
            string z_sql;
            z_sep = " WHERE ";
            z_sql = "DELETE FROM tbl_RestComment";
            if (z_WhereClause.z_bool.m_CName)
            {
                z_sql = z_sql + z_sep + "CName='" + z_WhereClause.CName?.Replace("'", "''") + "'";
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
        /// Produces SELECT * with the same WHERE logic as Delete, so one criteria object selects
        /// the rows that Delete would remove.
        /// </summary>
        public string SearchSQL()
        {
            string z_sep;
            string z_sql;
            z_sep = " WHERE ";
            z_sql = "SELECT * FROM tbl_RestComment";
            if (z_WhereClause.z_bool.m_CName)
            {
                z_sql = z_sql + z_sep + "CName='" + z_WhereClause.CName?.Replace("'", "''") + "'";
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
    /// Filter values for tbl_RestComment. Each setter flags its field for the entity builders and
    /// also appends a condition to _zWhereClause.
    /// </summary>
    public class tbl_RestComment_Criteria
    {
        public struct IsDirty_tbl_RestComment_Criteria
        {
            public bool m_CName;
            public bool m_Tag;
            public bool MyWhere;
        }
        private string m_CName;
        private int m_Tag;
        private string z_MyWhere;
        private string _zWhereClause;

        public IsDirty_tbl_RestComment_Criteria z_bool;
        /// <summary>
        /// A space before the first appended condition, then AND before every later one, so the
        /// text reads " CName='x' AND Tag='1'".
        /// </summary>
        private string z_sep = " ";
        public tbl_RestComment_Criteria()
        {

        }
        public string CName
        {
            get { return m_CName; }
            set
            {
                z_bool.m_CName = true;
                m_CName = value;
                if (z_bool.m_CName)
                {
                    _zWhereClause = _zWhereClause + z_sep + "CName='" + CName?.Replace("'", "''") + "'";
                    z_sep = " AND ";
                }
            }
        }
        /// <summary>
        /// Each assignment appends again, so setting Tag twice leaves two Tag conditions in
        /// _zWhereClause even though the property holds only the last value.
        /// </summary>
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
        /// Returns the collected conditions without a WHERE keyword, or null when no setter has
        /// run. Order follows the setter calls: Tag 1 then CName "x" gives " Tag='1' AND
        /// CName='x'".
        /// </summary>
        public string WhereClause()
        {
            return _zWhereClause;
        }
    }
}
