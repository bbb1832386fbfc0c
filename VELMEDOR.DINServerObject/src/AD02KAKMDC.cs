/*
 * Holds one row of the AD02KAKM table as a serializable data object derived from CMObjectDC, with
 * one property per column: mostly integer flags and settings, decimal weights, and a few short
 * codes and template strings. UpdateTable inserts the row when IsNew is set and IsExists finds no
 * row with the same AD02001 and AD02002. Otherwise it rewrites every column of the row that
 * matches those two values. DeleteTable removes rows by AD02001. Each method builds SQL with ?
 * placeholders, fills an NCArrayList of NCPara in placeholder order, runs it through
 * DataBase.ExecSql on the caller's connection and transaction, and then calls the base method of
 * the same name.
 */
using System;
using System.Text;
using VELMEDOR.NCFrameWork;

namespace VELMEDOR.DINServerObject
{
    /// <summary>
    ///檔案說明： 動態排程_版本檔
    ///No.AD020
    ///</summary>
    [Serializable]
    public class AD02KAKMDC : CMObjectDC
    {
        /// <summary>
        ///流水號
        /// </summary>
        private int[] _Kisn = null;
        /// <summary>
        /// The getter returns the array held in the field, not a copy, so a caller that changes its
        /// elements changes this object's state.
        /// </summary>
        public int[] Kisn
        {
            get { return _Kisn; }
            set { _Kisn = value; }
        }
        /// <summary>
        /// Primary key of the version row. The existence check and the update's WHERE clause match
        /// on it together with the line number AD02002; the delete matches on this value alone.
        /// </summary>
        private int _AD02001 = 0;
        /// <summary>
        ///PK
        /// </summary>
        public int AD02001
        {
            get { return _AD02001; }
            set { _AD02001 = value; }
        }

        /// <summary>
        /// Changing this value on a loaded object makes UpdateTable look for a row with the new
        /// value, because the same field feeds the WHERE clause; if no row has it, the statement
        /// matches nothing.
        /// </summary>
        private int _AD02002 = 0;
        /// <summary>
        ///Radius
        /// </summary>
        public int AD02002
        {
            get { return _AD02002; }
            set { _AD02002 = value; }
        }

        /// <summary>
        /// Stored as int and bound as Numeric. The description gives 0 and 1 as its values, but
        /// nothing here rejects other numbers; the other int flags below are handled the same way.
        /// </summary>
        private int _AD02003 = 0;
        /// <summary>
        ///是否啟用：0否；1是
        ///轉換檔參數
        /// </summary>
        public int AD02003
        {
            get { return _AD02003; }
            set { _AD02003 = value; }
        }

        /// <summary>
        /// UpdateTable binds this as VarChar with size 4, and a null value is handed to NCPara
        /// unchanged.
        /// </summary>
        private string _AD02004 = null;
        /// <summary>
        ///轉換檔Code
        /// </summary>
        public string AD02004
        {
            get { return _AD02004; }
            set { _AD02004 = value; }
        }

        private int _AD02005 = 0;
        /// <summary>
        ///轉換檔是否需要ID
        /// </summary>
        public int AD02005
        {
            get { return _AD02005; }
            set { _AD02005 = value; }
        }

        private int _AD02006 = 0;
        /// <summary>
        ///轉換檔是否組合輸出顯示
        /// </summary>
        public int AD02006
        {
            get { return _AD02006; }
            set { _AD02006 = value; }
        }

        private int _AD02007 = 0;
        /// <summary>
        ///轉換檔是否依上位Code或Alias
        /// </summary>
        public int AD02007
        {
            get { return _AD02007; }
            set { _AD02007 = value; }
        }

        private int _AD02008 = 0;
        /// <summary>
        ///是否啟用依製程路線選擇類機的限制
        ///選機參數
        /// </summary>
        public int AD02008
        {
            get { return _AD02008; }
            set { _AD02008 = value; }
        }

        private int _AD02009 = 0;
        /// <summary>
        ///啟用僅依原機檔選機邏輯
        /// </summary>
        public int AD02009
        {
            get { return _AD02009; }
            set { _AD02009 = value; }
        }

        private int _AD02010 = 0;
        /// <summary>
        ///啟用依是否存在最佳Route相同機型作主依據
        /// </summary>
        public int AD02010
        {
            get { return _AD02010; }
            set { _AD02010 = value; }
        }

        private int _AD02011 = 0;
        /// <summary>
        ///啟用依附類機條件是否包含關係
        /// </summary>
        public int AD02011
        {
            get { return _AD02011; }
            set { _AD02011 = value; }
        }

        private int _AD02012 = 0;
        /// <summary>
        ///啟用依附路時間減量值
        /// </summary>
        public int AD02012
        {
            get { return _AD02012; }
            set { _AD02012 = value; }
        }

        private int _AD02013 = 0;
        /// <summary>
        ///啟用依路線是否存在關聯性作取捨
        /// </summary>
        public int AD02013
        {
            get { return _AD02013; }
            set { _AD02013 = value; }
        }

        private int _AD02014 = 0;
        /// <summary>
        ///啟用依原機檔原路線長度
        /// </summary>
        public int AD02014
        {
            get { return _AD02014; }
            set { _AD02014 = value; }
        }

        private int _AD02015 = 0;
        /// <summary>
        ///啟用依原機檔原Machine是否存在類機中
        /// </summary>
        public int AD02015
        {
            get { return _AD02015; }
            set { _AD02015 = value; }
        }

        private int _AD02016 = 0;
        /// <summary>
        ///啟用依原機檔Machine序號是否小於類機Machine
        /// </summary>
        public int AD02016
        {
            get { return _AD02016; }
            set { _AD02016 = value; }
        }

        private int _AD02017 = 0;
        /// <summary>
        ///啟用依SPROCESSRESULT模稜次數
        /// </summary>
        public int AD02017
        {
            get { return _AD02017; }
            set { _AD02017 = value; }
        }

        private int _AD02018 = 0;
        /// <summary>
        ///啟用依SPROCESSRESULT耗用時間
        /// </summary>
        public int AD02018
        {
            get { return _AD02018; }
            set { _AD02018 = value; }
        }

        private int _AD02019 = 0;
        /// <summary>
        ///啟用依SPROCESSRESULT更動AE-MC機型與否
        /// </summary>
        public int AD02019
        {
            get { return _AD02019; }
            set { _AD02019 = value; }
        }

        /// <summary>
        /// UpdateTable binds this as VarChar with size 5.
        /// </summary>
        private string _AD02020 = null;
        /// <summary>
        ///轉換檔CustKindCode
        /// </summary>
        public string AD02020
        {
            get { return _AD02020; }
            set { _AD02020 = value; }
        }

        /// <summary>
        /// UpdateTable binds this as VarChar with size 3.
        /// </summary>
        private string _AD02021 = null;
        /// <summary>
        ///版本號
        /// </summary>
        public string AD02021
        {
            get { return _AD02021; }
            set { _AD02021 = value; }
        }

        private int _AD02022 = 0;
        /// <summary>
        ///SPROCESS文管
        /// </summary>
        public int AD02022
        {
            get { return _AD02022; }
            set { _AD02022 = value; }
        }

        private int _AD02023 = 0;
        /// <summary>
        ///替代ST
        /// </summary>
        public int AD02023
        {
            get { return _AD02023; }
            set { _AD02023 = value; }
        }

        /// <summary>
        /// A decimal, but it is bound with the same Numeric type and zero size as the integer
        /// columns.
        /// </summary>
        private decimal _AD02024 = 0;
        /// <summary>
        ///替代ST優先順序
        /// </summary>
        public decimal AD02024
        {
            get { return _AD02024; }
            set { _AD02024 = value; }
        }

        /// <summary>
        /// UpdateTable binds this as VarChar with size 3, and the template parameters that follow
        /// with size 36.
        /// </summary>
        private string _AD02025 = null;
        /// <summary>
        ///SPROCESS計算ST時使用模板
        /// </summary>
        public string AD02025
        {
            get { return _AD02025; }
            set { _AD02025 = value; }
        }

        private string _AD02026 = null;
        /// <summary>
        ///SPROCESS計算ST時使用模板參數
        /// </summary>
        public string AD02026
        {
            get { return _AD02026; }
            set { _AD02026 = value; }
        }

        /// <summary>
        /// UpdateTable binds this as VarChar with size 3, and the template that follows with size
        /// 36.
        /// </summary>
        private string _AD02027 = null;
        /// <summary>
        ///TKIND時機選模
        /// </summary>
        public string AD02027
        {
            get { return _AD02027; }
            set { _AD02027 = value; }
        }

        private string _AD02028 = null;
        /// <summary>
        ///時機選模template
        /// </summary>
        public string AD02028
        {
            get { return _AD02028; }
            set { _AD02028 = value; }
        }

        private int _AD02029 = 0;
        /// <summary>
        ///是否啟用黑名單
        ///Manual無屬性
        /// </summary>
        public int AD02029
        {
            get { return _AD02029; }
            set { _AD02029 = value; }
        }

        private int _AD02030 = 0;
        /// <summary>
        ///備選設備數
        /// </summary>
        public int AD02030
        {
            get { return _AD02030; }
            set { _AD02030 = value; }
        }

        /// <summary>
        /// A decimal multiplier paired with the int count above, and bound as Numeric like it.
        /// </summary>
        private decimal _AD02031 = 0;
        /// <summary>
        ///備選設備數倍率
        /// </summary>
        public decimal AD02031
        {
            get { return _AD02031; }
            set { _AD02031 = value; }
        }

        private int _AD02032 = 0;
        /// <summary>
        ///預設是否使用GA
        /// </summary>
        public int AD02032
        {
            get { return _AD02032; }
            set { _AD02032 = value; }
        }

        /// <summary>
        /// The column after this in the class and in both SQL statements is AD02035. A column added
        /// here must go into the same position in the INSERT column list, its placeholders, the SET
        /// list and the parameter sequence.
        /// </summary>
        private int _AD02033 = 0;
        /// <summary>
        ///機會成本參數
        /// </summary>
        public int AD02033
        {
            get { return _AD02033; }
            set { _AD02033 = value; }
        }

        /// <summary>
        /// AD02035 to AD02038 are the four decimal weights. They are the last columns written by
        /// both statements.
        /// </summary>
        private decimal _AD02035 = 0;
        /// <summary>
        ///SPROCESS衝超時-權重
        /// </summary>
        public decimal AD02035
        {
            get { return _AD02035; }
            set { _AD02035 = value; }
        }

        private decimal _AD02036 = 0;
        /// <summary>
        ///SPROCESS提早進批-權重
        /// </summary>
        public decimal AD02036
        {
            get { return _AD02036; }
            set { _AD02036 = value; }
        }

        private decimal _AD02037 = 0;
        /// <summary>
        ///SPROCESS衝轉機次數-權重
        /// </summary>
        public decimal AD02037
        {
            get { return _AD02037; }
            set { _AD02037 = value; }
        }

        private decimal _AD02038 = 0;
        /// <summary>
        ///SPROCESS機台使用率-權重
        /// </summary>
        public decimal AD02038
        {
            get { return _AD02038; }
            set { _AD02038 = value; }
        }

        /// <summary>
        /// Comment1 to Comment3 are not among the columns written by UpdateTable, so they are held
        /// on the object only.
        /// </summary>
        private string _Comment1 = null;
        /// <summary>
        ///備註1
        /// </summary>
        public string Comment1
        {
            get { return _Comment1; }
            set { _Comment1 = value; }
        }

        private string _Comment2 = null;
        /// <summary>
        ///備註2
        /// </summary>
        public string Comment2
        {
            get { return _Comment2; }
            set { _Comment2 = value; }
        }

        private string _Comment3 = null;
        /// <summary>
        ///備註3
        /// </summary>
        public string Comment3
        {
            get { return _Comment3; }
            set { _Comment3 = value; }
        }

        /// <summary>
        ///Update Table
        /// </summary>
        public override bool UpdateTable(System.Data.Common.DbConnection connection, System.Data.Common.DbTransaction transaction)
        {
            #region SQL
            // Overwritten by the ExecSql result. The early return on an existing row bypasses it
            // and returns false directly.
            bool blnResult = true;
            StringBuilder sbSql = new StringBuilder();
            NCArrayList aryParam = new NCArrayList();
            NCPara para = null;
            // IsNew chooses the statement. A new object becomes an INSERT, and any other object
            // becomes an UPDATE keyed on AD02001 and AD02002.
            if (this.IsNew)
            {
                // The existence check is made on the same connection and transaction as the write.
                // A row that already has this key therefore shows up here as a false return, not
                // as a database error on a duplicate insert.
                if (!this.IsExists(connection, transaction))
                {
                    // The INSERT names 37 columns and the four placeholder lines supply 37
                    // question marks (5 + 6 + 9 + 17). Column and placeholder counts must stay
                    // equal when either list changes.
                    sbSql.Append("INSERT INTO AD02KAKM (");
                    sbSql.Append("AD02001, AD02002, AD02003, AD02004, AD02005, ");
                    sbSql.Append("AD02006, AD02007, AD02008, AD02009, AD02010, AD02011, ");
                    sbSql.Append("AD02012, AD02013, AD02014, AD02015, AD02016, AD02017, AD02018, AD02019, AD02020, ");
                    sbSql.Append("AD02021, AD02022, AD02023, AD02024, AD02025, AD02026, AD02027, AD02028, AD02029, AD02030, AD02031, AD02032, AD02033, AD02035, AD02036, AD02037, AD02038) Values (");
                    sbSql.Append("?, ?, ?, ?, ?, ");
                    sbSql.Append("?, ?, ?, ?, ?, ?, ");
                    sbSql.Append("?, ?, ?, ?, ?, ?, ?, ?, ?, ");
                    sbSql.Append("?, ?, ?, ?, ?, ?, ?, ?, ?, ?, ?, ?, ?, ?, ?, ?, ?)");

                    // AD02001 is added here, inside the insert branch, because it heads the INSERT
                    // column list. The shared parameters that follow start with AD02002, the
                    // second column.
                    para = new NCPara("AD02001", System.Data.OleDb.OleDbType.Numeric, 0, _AD02001);
                    aryParam.Add(para);
                }
                else
                {
                    // Nothing is executed and the base UpdateTable is not called, so a duplicate
                    // insert leaves no trace beyond this false.
                    return false;
                }
            }
            else
            {
                // Every settings column after the job number is rewritten on each update. The job
                // number only appears in the WHERE clause, and the line number is set to the value
                // it is matched on, so an update never changes the key.
                sbSql.Append("UPDATE AD02KAKM SET ");
                // The SET list has 36 columns (AD02002 to AD02038 without AD02034). The WHERE
                // clause adds two more, so an update binds 38 parameters in all.
                sbSql.Append("AD02002 = ?, ");
                sbSql.Append("AD02003 = ?, ");
                sbSql.Append("AD02004 = ?, ");
                sbSql.Append("AD02005 = ?, ");
                sbSql.Append("AD02006 = ?, ");
                sbSql.Append("AD02007 = ?, ");
                sbSql.Append("AD02008 = ?, ");
                sbSql.Append("AD02009 = ?, ");
                sbSql.Append("AD02010 = ?, ");
                sbSql.Append("AD02011 = ?, ");
                sbSql.Append("AD02012 = ?, ");
                sbSql.Append("AD02013 = ?, ");
                sbSql.Append("AD02014 = ?, ");
                sbSql.Append("AD02015 = ?, ");
                sbSql.Append("AD02016 = ?, ");
                sbSql.Append("AD02017 = ?, ");
                sbSql.Append("AD02018 = ?, ");
                sbSql.Append("AD02019 = ?, ");
                sbSql.Append("AD02020 = ?, ");
                sbSql.Append("AD02021 = ?, ");
                sbSql.Append("AD02022 = ?, ");
                sbSql.Append("AD02023 = ?, ");
                sbSql.Append("AD02024 = ?, ");
                sbSql.Append("AD02025 = ?, ");
                sbSql.Append("AD02026 = ?, ");
                sbSql.Append("AD02027 = ?, ");
                sbSql.Append("AD02028 = ?, ");
                sbSql.Append("AD02029 = ?, ");
                sbSql.Append("AD02030 = ?, ");
                sbSql.Append("AD02031 = ?, ");
                sbSql.Append("AD02032 = ?, ");
                sbSql.Append("AD02033 = ?, ");
                sbSql.Append("AD02035 = ?, ");
                sbSql.Append("AD02036 = ?, ");
                sbSql.Append("AD02037 = ?, ");
                sbSql.Append("AD02038 = ? ");
                sbSql.Append("WHERE AD02001 = ? AND AD02002 = ? ");
            }
            // From here the parameters serve both statements. Their order must match the INSERT
            // column list after AD02001 and the SET list alike. With ? placeholders it is the
            // position, not the name, that decides which value lands in which column.
            para = new NCPara("AD02002", System.Data.OleDb.OleDbType.Numeric, 0, _AD02002);
            aryParam.Add(para);
            para = new NCPara("AD02003", System.Data.OleDb.OleDbType.Numeric, 0, _AD02003);
            aryParam.Add(para);
            // The third argument is the size passed to NCPara: 4 for this code column, 0 for the
            // Numeric columns.
            para = new NCPara("AD02004", System.Data.OleDb.OleDbType.VarChar, 4, _AD02004);
            aryParam.Add(para);
            para = new NCPara("AD02005", System.Data.OleDb.OleDbType.Numeric, 0, _AD02005);
            aryParam.Add(para);
            para = new NCPara("AD02006", System.Data.OleDb.OleDbType.Numeric, 0, _AD02006);
            aryParam.Add(para);
            para = new NCPara("AD02007", System.Data.OleDb.OleDbType.Numeric, 0, _AD02007);
            aryParam.Add(para);
            para = new NCPara("AD02008", System.Data.OleDb.OleDbType.Numeric, 0, _AD02008);
            aryParam.Add(para);
            para = new NCPara("AD02009", System.Data.OleDb.OleDbType.Numeric, 0, _AD02009);
            aryParam.Add(para);
            para = new NCPara("AD02010", System.Data.OleDb.OleDbType.Numeric, 0, _AD02010);
            aryParam.Add(para);
            para = new NCPara("AD02011", System.Data.OleDb.OleDbType.Numeric, 0, _AD02011);
            aryParam.Add(para);
            para = new NCPara("AD02012", System.Data.OleDb.OleDbType.Numeric, 0, _AD02012);
            aryParam.Add(para);
            para = new NCPara("AD02013", System.Data.OleDb.OleDbType.Numeric, 0, _AD02013);
            aryParam.Add(para);
            para = new NCPara("AD02014", System.Data.OleDb.OleDbType.Numeric, 0, _AD02014);
            aryParam.Add(para);
            para = new NCPara("AD02015", System.Data.OleDb.OleDbType.Numeric, 0, _AD02015);
            aryParam.Add(para);
            para = new NCPara("AD02016", System.Data.OleDb.OleDbType.Numeric, 0, _AD02016);
            aryParam.Add(para);
            para = new NCPara("AD02017", System.Data.OleDb.OleDbType.Numeric, 0, _AD02017);
            aryParam.Add(para);
            para = new NCPara("AD02018", System.Data.OleDb.OleDbType.Numeric, 0, _AD02018);
            aryParam.Add(para);
            para = new NCPara("AD02019", System.Data.OleDb.OleDbType.Numeric, 0, _AD02019);
            aryParam.Add(para);
            // Sizes 5 and 3 for the two VarChar columns that follow. They must agree with the
            // column order used in both statement texts.
            para = new NCPara("AD02020", System.Data.OleDb.OleDbType.VarChar, 5, _AD02020);
            aryParam.Add(para);
            para = new NCPara("AD02021", System.Data.OleDb.OleDbType.VarChar, 3, _AD02021);
            aryParam.Add(para);
            para = new NCPara("AD02022", System.Data.OleDb.OleDbType.Numeric, 0, _AD02022);
            aryParam.Add(para);
            para = new NCPara("AD02023", System.Data.OleDb.OleDbType.Numeric, 0, _AD02023);
            aryParam.Add(para);
            // Decimal values such as this one go through the same Numeric type as the int flags.
            para = new NCPara("AD02024", System.Data.OleDb.OleDbType.Numeric, 0, _AD02024);
            aryParam.Add(para);
            para = new NCPara("AD02025", System.Data.OleDb.OleDbType.VarChar, 3, _AD02025);
            aryParam.Add(para);
            // The template parameter strings AD02026 and AD02028 get size 36, and the template
            // codes AD02025 and AD02027 get size 3.
            para = new NCPara("AD02026", System.Data.OleDb.OleDbType.VarChar, 36, _AD02026);
            aryParam.Add(para);
            para = new NCPara("AD02027", System.Data.OleDb.OleDbType.VarChar, 3, _AD02027);
            aryParam.Add(para);
            para = new NCPara("AD02028", System.Data.OleDb.OleDbType.VarChar, 36, _AD02028);
            aryParam.Add(para);
            para = new NCPara("AD02029", System.Data.OleDb.OleDbType.Numeric, 0, _AD02029);
            aryParam.Add(para);
            para = new NCPara("AD02030", System.Data.OleDb.OleDbType.Numeric, 0, _AD02030);
            aryParam.Add(para);
            para = new NCPara("AD02031", System.Data.OleDb.OleDbType.Numeric, 0, _AD02031);
            aryParam.Add(para);
            para = new NCPara("AD02032", System.Data.OleDb.OleDbType.Numeric, 0, _AD02032);
            aryParam.Add(para);
            para = new NCPara("AD02033", System.Data.OleDb.OleDbType.Numeric, 0, _AD02033);
            aryParam.Add(para);
            // The parameter sequence jumps from AD02033 to AD02035, exactly as the column and SET
            // lists do. An entry added or removed in one place must be matched in all three.
            para = new NCPara("AD02035", System.Data.OleDb.OleDbType.Numeric, 0, _AD02035);
            aryParam.Add(para);
            para = new NCPara("AD02036", System.Data.OleDb.OleDbType.Numeric, 0, _AD02036);
            aryParam.Add(para);
            para = new NCPara("AD02037", System.Data.OleDb.OleDbType.Numeric, 0, _AD02037);
            aryParam.Add(para);
            para = new NCPara("AD02038", System.Data.OleDb.OleDbType.Numeric, 0, _AD02038);
            aryParam.Add(para);

            // For an update the key goes last, because the WHERE placeholders come after all the
            // SET placeholders. For an insert it was already added first.
            if (!this.IsNew)
            {
                // Example: for an update of the row with AD02001 = 7 and AD02002 = 2, the list
                // holds the 36 SET values and then ends with 7 and 2, 38 entries in all. The first
                // 2 rewrites AD02002 with the value the WHERE clause then matches.
                para = new NCPara("AD02001", System.Data.OleDb.OleDbType.Numeric, 0, _AD02001);
                aryParam.Add(para);
                para = new NCPara("AD02002", System.Data.OleDb.OleDbType.Numeric, 0, _AD02002);
                aryParam.Add(para);
            }
            #endregion

            // Runs either statement with the caller's connection and transaction. Committing or
            // rolling back is left to whoever owns the transaction.
            blnResult = DataBase.ExecSql(sbSql.ToString(), aryParam, connection, transaction);

            // The base call runs whether or not ExecSql succeeded, and its return value is
            // discarded. Only the ExecSql result reaches the caller.
            base.UpdateTable(connection, transaction);   //Log

            return blnResult;
        }

        /// <summary>
        ///判斷資料是否存在DB
        /// </summary>
        public override bool IsExists(System.Data.Common.DbConnection connection, System.Data.Common.DbTransaction transaction)
        {
            #region SQL
            // Counts the rows that carry both key values. UpdateTable calls this before an insert,
            // on the same connection and transaction.
            StringBuilder sbSql = new StringBuilder();
            NCArrayList aryParam = new NCArrayList();
            NCPara para = null;

            // A COUNT query returns a single row even when nothing matches, so a missing row shows
            // up as 0, not as a null result.
            sbSql.Append("SELECT COUNT(0) AS CNT ");
            sbSql.Append("FROM AD02KAKM ");
            sbSql.Append("WHERE AD02001 = ? AND AD02002 = ?");

            // Bound in the same order as the two WHERE placeholders: AD02001 first, then AD02002.
            para = new NCPara("AD02001", System.Data.OleDb.OleDbType.Numeric, 0, _AD02001);
            aryParam.Add(para);
            para = new NCPara("AD02002", System.Data.OleDb.OleDbType.Numeric, 0, _AD02002);
            aryParam.Add(para);
            #endregion

            // Initialised because it is passed by ref. ExecSql is expected to replace it with the
            // scalar the query returns.
            object objCNT = new object();
            // The checks short-circuit left to right. A failed call or a null result returns false
            // before int.Parse runs. Any count above zero returns true, so a count of 2 counts as
            // existing just as 1 does.
            if (DataBase.ExecSql(sbSql.ToString(), aryParam, ref objCNT, connection, transaction) && (objCNT != null) && (int.Parse(objCNT.ToString()) > 0))
            {
                return true;
            }
            return false;

        }

        /// <summary>
        ///刪除DB資料
        /// </summary>
        public override bool DeleteTable(System.Data.Common.DbConnection connection, System.Data.Common.DbTransaction transaction)
        {
            #region SQL
            // Stays false unless ExecSql reports success.
            bool blnResult = false;
            StringBuilder sbSql = new StringBuilder();
            NCArrayList aryParam = new NCArrayList();
            NCPara para = null;

            // Only AD02001 is matched, so every row that shares it is removed whatever its
            // AD02002. For example, rows (7, 1) and (7, 2) both go when AD02001 is 7.
            sbSql.Append("DELETE FROM AD02KAKM WHERE AD02001 = ?");
            para = new NCPara("AD02001", System.Data.OleDb.OleDbType.Numeric, 0, _AD02001);
            aryParam.Add(para);
            #endregion

            // Runs on the caller's transaction, so the delete takes effect or is rolled back
            // together with the caller's other work.
            blnResult = DataBase.ExecSql(sbSql.ToString(), aryParam, connection, transaction);

            // Called after the delete whatever its result. Its return value is ignored, and the
            // ExecSql outcome alone is returned.
            base.DeleteTable(connection, transaction); //LogDelete

            return blnResult;

        }
    }
}
