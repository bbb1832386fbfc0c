/*
 * Reads and writes the AM12OPER row keyed by the three-character AM12001, running SQL through
 * DataBase.ExecSql inside the caller's connection and transaction. For a new object UpdateTable
 * assigns the next key via GetPR01001 and stops if IsExists finds it. It then inserts a copy of
 * the row keyed '000' with selected columns taken from this object and, unless the new key is
 * '000', also copies the '000' rows of AM44TEKI and am24kaim. Existing objects are updated in
 * place, and DeleteTable and ChangePassword target the same key. Nothing here commits or rolls
 * back, so after a false result the caller owns the transaction's partial work.
 */
using System;
using System.Data;
using Npgsql;
using VELMEDOR.NCFrameWork;

namespace VELMEDOR.DINServerObject {

    #region AM12OPERDC
    [Serializable]
    public class AM12OPERDC : CMObjectDC
    {
		#region Definition field

		/// <summary>
		/// Each field backs the property of the same name. UpdateTable binds only some of them and
		/// copies others on insert from the '000' row. Fields such as AM12010, AM12011 and AM12052
		/// are carried on the object but not written by UpdateTable.
		/// </summary>
		private string _AM12001;
		private string _AM12002;
		private string _AM12003;
		private int _AM12004;
		private DateTime _AM12005;
		private string _AM12006;
		private DateTime _AM12007;
		private string _AM12008;
		private DateTime _AM12009;
		private string _AM12010;
		private int _AM12011;
		private int _AM12012;
		private int _AM12013;
		private string _AM12014;
		private string _AM12015;
		private string _AM12017;
		private string _AM12018;
		private int _AM12019;
		private int _AM12020;
		private int _AM12021;
		private int _AM12022;
		private int _AM12023;
		private int _AM12024;
		private int _AM12025;
		private int _AM12026;
		private int _AM12027;
		private int _AM12028;
		private int _AM12029;
		private int _AM12030;
		private int _AM12031;
		private string _AM12032;
		private string _AM12033;
		private int _AM12034;
		private int _AM12035;
		private int _AM12036;
		private int _AM12037;
		private string _AM12038;
		private int _AM12039;
		private int _AM12040;
		private int _AM12041;
		private int _AM12042;
		private int _AM12044;
		private int _AM12045;
		private int _AM12046;
		private string _AM12047;
		/// <summary>
		/// Password is kept apart from AM12003: ChangePassword binds this field to column AM12003,
		/// while UpdateTable binds the AM12003 property instead.
		/// </summary>
		private string _strPassword;
		/// <summary>
		/// This is the only field with an initializer, so a new object whose AM12048 is never set
		/// writes -1, not 0, in both the insert and the update.
		/// </summary>
		private int _AM12048 = -1;
		private string _AM12052;
		private string _AM12053;
		private int _AM12054;
		private string _AM12055;
		private int _AM12056;
		private int _AM12057;
		private int _AM12058;
		private int _AM12059;
		private int _AM12060;
		private int _AM12061;
		private string _AM12062;
		private int _AM12063;
		private string _AM12064;
		private string _AM12065;
		private string _AM12066;
		private string _AM12067;
		private int _AM12068;
		private int _AM12069;
		public string AM12001
		{
			get{ return _AM12001;}
			set{ _AM12001 = value;}
		}
		public string AM12002
		{
			get{ return _AM12002;}
			set{ _AM12002 = value;}
		}
		public string AM12003
		{
			get{ return _AM12003;}
			set{ _AM12003 = value;}
		}
		public int AM12004
		{
			get{ return _AM12004;}
			set{ _AM12004 = value;}
		}
		public DateTime AM12005
		{
			get{ return _AM12005;}
			set{ _AM12005 = value;}
		}
		public string AM12006
		{
			get{ return _AM12006;}
			set{ _AM12006 = value;}
		}
		public DateTime AM12007
		{
			get{ return _AM12007;}
			set{ _AM12007 = value;}
		}
		public string AM12008
		{
			get{ return _AM12008;}
			set{ _AM12008 = value;}
		}
		public DateTime AM12009
		{
			get{ return _AM12009;}
			set{ _AM12009 = value;}
		}
		public string AM12010
		{
			get{ return _AM12010;}
			set{ _AM12010 = value;}
		}
		public int AM12011
		{
			get{ return _AM12011;}
			set{ _AM12011 = value;}
		}
		public int AM12012
		{
			get{ return _AM12012;}
			set{ _AM12012 = value;}
		}
		public int AM12013
		{
			get{ return _AM12013;}
			set{ _AM12013 = value;}
		}
		public string AM12014
		{
			get{ return _AM12014;}
			set{ _AM12014 = value;}
		}
		public string AM12015
		{
			get{ return _AM12015;}
			set{ _AM12015 = value;}
		}
		public string AM12017
		{
			get{ return _AM12017;}
			set{ _AM12017 = value;}
		}
		public string AM12018
		{
			get{ return _AM12018;}
			set{ _AM12018 = value;}
		}
		public int AM12019
		{
			get{ return _AM12019;}
			set{ _AM12019 = value;}
		}
		public int AM12020
		{
			get{ return _AM12020;}
			set{ _AM12020 = value;}
		}
		public int AM12021
		{
			get{ return _AM12021;}
			set{ _AM12021 = value;}
		}
		public int AM12022
		{
			get{ return _AM12022;}
			set{ _AM12022 = value;}
		}
		public int AM12023
		{
			get{ return _AM12023;}
			set{ _AM12023 = value;}
		}
		public int AM12024
		{
			get{ return _AM12024;}
			set{ _AM12024 = value;}
		}
		public int AM12025
		{
			get{ return _AM12025;}
			set{ _AM12025 = value;}
		}
		public int AM12026
		{
			get{ return _AM12026;}
			set{ _AM12026 = value;}
		}
		public int AM12027
		{
			get{ return _AM12027;}
			set{ _AM12027 = value;}
		}
		public int AM12028
		{
			get{ return _AM12028;}
			set{ _AM12028 = value;}
		}
		public int AM12029
		{
			get{ return _AM12029;}
			set{ _AM12029 = value;}
		}
		public int AM12030
		{
			get{ return _AM12030;}
			set{ _AM12030 = value;}
		}
		public int AM12031
		{
			get{ return _AM12031;}
			set{ _AM12031 = value;}
		}
		public string AM12032
		{
			get{ return _AM12032;}
			set{ _AM12032 = value;}
		}
		public string AM12033
		{
			get{ return _AM12033;}
			set{ _AM12033 = value;}
		}
		public int AM12034
		{
			get{ return _AM12034;}
			set{ _AM12034 = value;}
		}
		public int AM12035
		{
			get{ return _AM12035;}
			set{ _AM12035 = value;}
		}
		public int AM12036
		{
			get{ return _AM12036;}
			set{ _AM12036 = value;}
		}
		public int AM12037
		{
			get{ return _AM12037;}
			set{ _AM12037 = value;}
		}
		public string AM12038
		{
			get{ return _AM12038;}
			set{ _AM12038 = value;}
		}
		public int AM12039
		{
			get{ return _AM12039;}
			set{ _AM12039 = value;}
		}
		public int AM12040
		{
			get{ return _AM12040;}
			set{ _AM12040 = value;}
		}
		public int AM12041
		{
			get{ return _AM12041;}
			set{ _AM12041 = value;}
		}
		public int AM12042
		{
			get{ return _AM12042;}
			set{ _AM12042 = value;}
		}
		public int AM12044
		{
			get{ return _AM12044;}
			set{ _AM12044 = value;}
		}
		public int AM12045
		{
			get{ return _AM12045;}
			set{ _AM12045 = value;}
		}
		public int AM12046
		{
			get{ return _AM12046;}
			set{ _AM12046 = value;}
		}
		public string AM12047
		{
			get{ return _AM12047;}
			set{ _AM12047 = value;}
		}
		public string Password
		{
			get{ return _strPassword;}
			set{ _strPassword = value;}
		}
		public int AM12048
		{
			get{ return _AM12048;}
			set{ _AM12048 = value;}
		}
		public string AM12052
		{
			get{ return _AM12052;}
			set{ _AM12052 = value;}
		}
		public string AM12053
		{
			get{ return _AM12053;}
			set{ _AM12053 = value;}
		}
		public int AM12054
		{
			get{ return _AM12054;}
			set{ _AM12054 = value;}
		}
		public string AM12055
		{
			get{ return _AM12055;}
			set{ _AM12055 = value;}
		}
		public int AM12056
		{
			get{ return _AM12056;}
			set{ _AM12056 = value;}
		}
		public int AM12057
		{
			get{ return _AM12057;}
			set{ _AM12057 = value;}
		}
		public int AM12058
		{
			get{ return _AM12058;}
			set{ _AM12058 = value;}
		}
		public int AM12059
		{
			get{ return _AM12059;}
			set{ _AM12059 = value;}
		}
		public int AM12060
		{
			get{ return _AM12060;}
			set{ _AM12060 = value;}
		}
		public int AM12061
		{
			get{ return _AM12061;}
			set{ _AM12061 = value;}
		}
		public string AM12062
		{
			get{ return _AM12062;}
			set{ _AM12062 = value;}
		}
		public int AM12063
		{
			get{ return _AM12063;}
			set{ _AM12063 = value;}
		}
		public string AM12064
		{
			get{ return _AM12064;}
			set{ _AM12064 = value;}
		}
		public string AM12065
		{
			get{ return _AM12065;}
			set{ _AM12065 = value;}
		}
		public string AM12066
		{
			get{ return _AM12066;}
			set{ _AM12066 = value;}
		}
		public string AM12067
		{
			get{ return _AM12067;}
			set{ _AM12067 = value;}
		}
		public int AM12068
		{
			get{ return _AM12068;}
			set{ _AM12068 = value;}
		}
		public int AM12069
		{
			get{ return _AM12069;}
			set{ _AM12069 = value;}
		}

		#endregion

		#region Constructor

		/// <summary>
		/// Leaves every field at its default except _AM12048, which its initializer sets to -1.
		/// </summary>
		public AM12OPERDC()
        {
        }

        #endregion

        #region UpdateTable
        /// <summary>
        /// Returns false as soon as a step fails or the new key already exists; otherwise it
        /// returns the result of the final AM12OPER statement. For a new object the order is:
        /// assign the key, check that it exists, copy the AM44TEKI rows, copy the am24kaim rows,
        /// and run the AM12OPER insert last.
        /// </summary>
        public override bool UpdateTable(NpgsqlConnection connection, NpgsqlTransaction transaction)
        {
            System.Text.StringBuilder sbSql = new System.Text.StringBuilder();
            NCArrayList arrPara = new NCArrayList();
            NCPara para = null;

            System.Text.StringBuilder sbSql01 = new System.Text.StringBuilder();
            NCArrayList arrPara01 = new NCArrayList();
            NCPara para01 = null;

            System.Text.StringBuilder sbSql02 = new System.Text.StringBuilder();
            NCArrayList arrPara02 = new NCArrayList();
            NCPara para02 = null;

            // IsNew is inherited from CMObjectDC. True selects the key-assigning insert path, and
            // false selects the update keyed by the current AM12001.
            if (this.IsNew == true)
            {
                //Update Key Value

                this.GetPR01001(connection, transaction);
                // GetPR01001 has just overwritten _AM12001 with the next key (for example, a
                // highest key of '041' gives '042'), so any key the caller set is discarded. If
                // that key already exists, the method returns false before anything is written.
                if (this.IsExists(connection, transaction) == false)
                {
                    // The INSERT ... SELECT builds the new row from the AM12OPER row whose key is
                    // '000'. Parameters supply AM12001–AM12004, AM12006, AM12008, AM12036–AM12041,
                    // AM12044–AM12048, AM12056, AM12058 and AM12060, while AM12012–AM12035,
                    // AM12042 and AM12055 are copied from that row. If no '000' row exists, the
                    // SELECT returns nothing and no row is inserted.
                    sbSql.Append("INSERT INTO AM12OPER( ");
                    sbSql.Append("AM12001, AM12002, AM12003, AM12004, AM12005, AM12006, AM12007, AM12008, AM12009, ");
                    sbSql.Append("AM12036, AM12037, AM12038, AM12039, AM12040, AM12041, AM12044, AM12045, AM12046, AM12047, AM12048, AM12056, AM12060, ");
                    sbSql.Append("AM12012, AM12013, AM12014, AM12015, AM12017, AM12018, AM12019, AM12020, ");
                    sbSql.Append("AM12021, AM12022, AM12023, AM12024, AM12025, AM12026, AM12027, AM12028, AM12029, ");
                    sbSql.Append("AM12030, AM12031, AM12032, AM12033, AM12034, AM12035, AM12042, AM12055 , AM12058 ");
                    sbSql.Append(" )");
                    sbSql.Append("SELECT ");
                    // The SELECT list must keep the same order as the column list above, because
                    // values are matched by position. AM12005, AM12007 and AM12009 take the
                    // database time rather than this object's DateTime fields.
                    sbSql.Append(":AM12001, :AM12002, :AM12003, :AM12004, CURRENT_TIMESTAMP, :AM12006, CURRENT_TIMESTAMP, :AM12008, CURRENT_TIMESTAMP, ");
                    sbSql.Append(":AM12036, :AM12037, :AM12038, :AM12039, :AM12040, :AM12041, :AM12044, :AM12045, :AM12046, :AM12047, :AM12048, :AM12056, :AM12060, ");
                    // These unprefixed names read the '000' row's own values, so a new record
                    // inherits them whatever this object holds. AM12055 is copied here even though
                    // the update path binds it from the object.
                    sbSql.Append("AM12012, AM12013, AM12014, AM12015, AM12017, AM12018, AM12019, AM12020, ");
                    sbSql.Append("AM12021, AM12022, AM12023, AM12024, AM12025, AM12026, AM12027, AM12028, AM12029, ");
                    sbSql.Append("AM12030, AM12031, AM12032, AM12033, AM12034, AM12035, AM12042, AM12055 , :AM12058  ");
                    sbSql.Append(" FROM AM12OPER ");
                    sbSql.Append(" WHERE AM12001 = '000' ");
                    // When the new key is not '000', the rows tied to key '000' in AM44TEKI and
                    // am24kaim are duplicated under the new key. Both inserts run and are checked
                    // before the AM12OPER insert at the end of the method.
                    if (this._AM12001 != "000")
                    {
                        // Copies every AM44TEKI row whose AM44005 is '000', keeping
                        // AM44002–AM44004 and putting the new key into AM44005. If there are no
                        // such rows, nothing is inserted.
                        sbSql01.Append("INSERT INTO AM44TEKI( ");
                        sbSql01.Append("AM44002, AM44003, AM44004, AM44005 ");
                        sbSql01.Append(") ");
                        sbSql01.Append("SELECT ");
                        sbSql01.Append("AM44002, AM44003, AM44004, :AM44005 ");
                        sbSql01.Append(" FROM AM44TEKI ");
                        sbSql01.Append(" WHERE AM44005 = '000' ");
                        para01 = new NCPara(":AM44005", NpgsqlTypes.NpgsqlDbType.Varchar, 3, this._AM12001);
                        arrPara01.Add(para01);
                        // A failure here returns false before am24kaim and AM12OPER are touched.
                        // Nothing is undone here, because rollback is left to the caller's
                        // transaction.
                        if (!DataBase.ExecSql(sbSql01.ToString(), arrPara01, connection, transaction))
                        {
                            return false;
                        }
                        // No column list is given, so the four SELECT values fill am24kaim's
                        // columns in table order: am24001 and am24002 are copied, the new key goes
                        // into the third column and the current time into the fourth. Only rows
                        // whose am24002 and am24003 are both '000' are copied, so the copies keep
                        // am24002 as '000'.
                        sbSql02.Append("INSERT INTO am24kaim SELECT am24001, am24002, :am24003, CURRENT_TIMESTAMP from am24kaim where am24002 = '000' and am24003 = '000'");
                        para02 = new NCPara(":am24003", NpgsqlTypes.NpgsqlDbType.Varchar, 3, this._AM12001);
                        arrPara02.Add(para02);
                        if (!DataBase.ExecSql(sbSql02.ToString(), arrPara02, connection, transaction))
                        {
                            return false;
                        }
                    }
                }
                else
                {
                    // The key is already present, so nothing is written and the caller gets false,
                    // the same result as a failed statement.
                    return false;
                }
            }
            else
            {
                // The update overwrites AM12005 and AM12007 with the database time but leaves
                // AM12009 and the columns copied on insert (AM12012–AM12035 and AM12042)
                // unchanged. Unlike the insert, it takes AM12055 from this object.
                sbSql.Append("UPDATE AM12OPER SET ");
                sbSql.Append("AM12002 = :AM12002,  ");
                sbSql.Append("AM12003 = :AM12003,  ");
                sbSql.Append("AM12004 = :AM12004,  ");
                sbSql.Append("AM12005 = CURRENT_TIMESTAMP, ");
                sbSql.Append("AM12006 = :AM12006, ");
                sbSql.Append("AM12007 = CURRENT_TIMESTAMP, ");
                sbSql.Append("AM12008 = :AM12008, ");
                sbSql.Append("AM12036=:AM12036, ");
                sbSql.Append("AM12037=:AM12037, ");
                sbSql.Append("AM12038=:AM12038, ");
                sbSql.Append("AM12039=:AM12039, ");
                sbSql.Append("AM12040=:AM12040, ");
                sbSql.Append("AM12041=:AM12041, ");
                sbSql.Append("AM12044=:AM12044, ");
                sbSql.Append("AM12045=:AM12045, ");
                sbSql.Append("AM12046=:AM12046, ");
                sbSql.Append("AM12047=:AM12047, ");
                sbSql.Append("AM12048=:AM12048, ");
                sbSql.Append("AM12055=:AM12055, ");
                sbSql.Append("AM12056=:AM12056, ");
                sbSql.Append("AM12058=:AM12058, ");
                sbSql.Append("AM12060=:AM12060 ");
                sbSql.Append("WHERE AM12001 = :AM12001 ");
            }

            //AM12001
            para = new NCPara(":AM12001", NpgsqlTypes.NpgsqlDbType.Varchar, 3, this._AM12001);
            // One parameter list serves both the INSERT and the UPDATE, so it is built after the
            // branch. For a new object, AM12001 now holds the key from GetPR01001, the same key
            // the AM44TEKI and am24kaim copies used.
            arrPara.Add(para);

            //AM12002
            para = new NCPara(":AM12002", NpgsqlTypes.NpgsqlDbType.Varchar, 20, this._AM12002, " ");
            arrPara.Add(para);

            //AM12003
            para = new NCPara(":AM12003", NpgsqlTypes.NpgsqlDbType.Varchar, 10, this._AM12003, " ");
            arrPara.Add(para);

            //AM12004
            para = new NCPara(":AM12004", NpgsqlTypes.NpgsqlDbType.Integer, 0, this._AM12004);
            arrPara.Add(para);

            //AM12005
            para = new NCPara(":AM12005", NpgsqlTypes.NpgsqlDbType.Varchar, 20, this._AM12005, " ");
            arrPara.Add(para);

            //AM12006
            para = new NCPara(":AM12006", NpgsqlTypes.NpgsqlDbType.Varchar, 20, this._AM12006, " ");
            arrPara.Add(para);

            //AM12008
            para = new NCPara(":AM12008", NpgsqlTypes.NpgsqlDbType.Varchar, 20, this._AM12008, " ");
            arrPara.Add(para);

            //AM12036
            para = new NCPara(":AM12036", NpgsqlTypes.NpgsqlDbType.Integer, 0, this._AM12036);
            arrPara.Add(para);

            //AM12037
            para = new NCPara(":AM12037", NpgsqlTypes.NpgsqlDbType.Integer, 0, this._AM12037);
            arrPara.Add(para);

            //AM12038
            para = new NCPara(":AM12038", NpgsqlTypes.NpgsqlDbType.Varchar, 8, this._AM12038, " ");
            arrPara.Add(para);

            //AM12039
            para = new NCPara(":AM12039", NpgsqlTypes.NpgsqlDbType.Integer, 0, this._AM12039);
            arrPara.Add(para);

            //AM12040
            para = new NCPara(":AM12040", NpgsqlTypes.NpgsqlDbType.Integer, 0, this._AM12040);
            arrPara.Add(para);

            //AM12041
            para = new NCPara(":AM12041", NpgsqlTypes.NpgsqlDbType.Integer, 0, this._AM12041);
            arrPara.Add(para);

            //AM12044
            para = new NCPara(":AM12044", NpgsqlTypes.NpgsqlDbType.Integer, 0, this._AM12044);
            arrPara.Add(para);

            //AM12045
            para = new NCPara(":AM12045", NpgsqlTypes.NpgsqlDbType.Integer, 0, this._AM12045);
            arrPara.Add(para);

            //AM12046
            para = new NCPara(":AM12046", NpgsqlTypes.NpgsqlDbType.Integer, 0, this._AM12046);
            arrPara.Add(para);

            //AM12047
            para = new NCPara(":AM12047", NpgsqlTypes.NpgsqlDbType.Varchar, 35, this._AM12047);
            arrPara.Add(para);

            //AM12048
            para = new NCPara(":AM12048", NpgsqlTypes.NpgsqlDbType.Integer, 0, this._AM12048);
            arrPara.Add(para);

            //AM12055
            para = new NCPara(":AM12055", NpgsqlTypes.NpgsqlDbType.Varchar, 25, this._AM12055);
            arrPara.Add(para);

            //AM12056
            para = new NCPara(":AM12056", NpgsqlTypes.NpgsqlDbType.Integer, 0, this._AM12056, 0);
            arrPara.Add(para);

            //AM12058
            para = new NCPara(":AM12058", NpgsqlTypes.NpgsqlDbType.Integer, 3, this._AM12058, 5);
            arrPara.Add(para);

            //AM12060
            para = new NCPara(":AM12060", NpgsqlTypes.NpgsqlDbType.Integer, 0, this._AM12060, 0);
            arrPara.Add(para);



            // Runs the AM12OPER statement last. For a new object, a false here comes after the
            // AM44TEKI and am24kaim copies have already run in the same transaction.
            return DataBase.ExecSql(sbSql.ToString(), arrPara, connection, transaction);
        }
        #endregion

        #region DeleteTable
        /// <summary>
        /// Deletes only the AM12OPER row with this key and returns what ExecSql reports. Rows
        /// copied into AM44TEKI and am24kaim when the record was created are left in place.
        /// </summary>
        public override bool DeleteTable(NpgsqlConnection connection, NpgsqlTransaction transaction)
        {
            System.Text.StringBuilder sbSql = new System.Text.StringBuilder();
            NCArrayList arrPara = new NCArrayList();
            NCPara para = null;

            sbSql.Append("DELETE FROM AM12OPER ");
            sbSql.Append("WHERE AM12001 = :AM12001 ");

            //AM12001
            para = new NCPara(":AM12001", NpgsqlTypes.NpgsqlDbType.Varchar, 3, this._AM12001);
            arrPara.Add(para);

            return DataBase.ExecSql(sbSql.ToString(), arrPara, connection, transaction);
        }
        #endregion

        #region IsExists
        /// <summary>
        /// Counts AM12OPER rows with the current key. It returns true only when the query succeeds,
        /// the count is non-null and the count is above zero, so a failed query reads as not found.
        /// </summary>
        public override bool IsExists(NpgsqlConnection connection, NpgsqlTransaction transaction)
        {
            System.Text.StringBuilder sbSql = new System.Text.StringBuilder();
            NCArrayList arrPara = new NCArrayList();
            NCPara para = null;

            sbSql.Append("SELECT COUNT(0) AS CNT ");
            sbSql.Append("FROM AM12OPER ");
            sbSql.Append("WHERE AM12001 = :AM12001 ");

            //AM12001
            para = new NCPara(":AM12001", NpgsqlTypes.NpgsqlDbType.Varchar, 3, this._AM12001);
            arrPara.Add(para);

            System.Object count = new System.Object();
            if (DataBase.ExecSql(sbSql.ToString(), arrPara, ref count, connection, transaction))
            {
                if (count != null)
                {
                    // The count is parsed from its string form: for example, a returned 1 becomes
                    // "1" and then 1, giving true.
                    if (int.Parse(count.ToString()) > 0)
                    {
                        return true;
                    }
                }
            }
            return false;
        }
        #endregion

        #region ChangePassword
        /// <summary>
        /// Updates only column AM12003 of the row with this key, taking the value from Password
        /// rather than from the AM12003 property. Timestamps and all other columns are left
        /// unchanged.
        /// </summary>
        public bool ChangePassword(NpgsqlConnection connection, NpgsqlTransaction transaction)
        {
            System.Text.StringBuilder sbSql = new System.Text.StringBuilder();
            NCArrayList arrPara = new NCArrayList();
            NCPara para = null;

            sbSql.Append("Update AM12OPER Set ");
            sbSql.Append("AM12003 = :AM12003 ");
            sbSql.Append("Where AM12001 = :AM12001 ");

            //AM12001
            para = new NCPara(":AM12001", NpgsqlTypes.NpgsqlDbType.Varchar, 3, this._AM12001, " ");
            arrPara.Add(para);

            //AM12003
            para = new NCPara(":AM12003", NpgsqlTypes.NpgsqlDbType.Varchar, 10, this._strPassword, " ");
            arrPara.Add(para);

            return DataBase.ExecSql(sbSql.ToString(), arrPara, connection, transaction);
        }
        #endregion

        #region NextKey
        #region GetNextPR01001
        /// <summary>
        /// Computes the next key as the highest existing AM12001 plus one and stores it in
        /// _AM12001. Returns true only if the query ran and produced a table.
        /// </summary>
        private bool GetPR01001(NpgsqlConnection connection, NpgsqlTransaction transaction)
        {
            bool bReturn = false;

            DataSet ds = null;

            System.Text.StringBuilder sbSql = new System.Text.StringBuilder();
            NCArrayList arrPara = new NCArrayList();

            // MAX over the text keys is converted with TO_NUMBER, set to 0 when the table is empty
            // and incremented. TO_CHAR with '000' then zero-pads it to three digits after a sign
            // position, which TRIM removes. For example, a highest key of '041' gives 41 + 1 = 42,
            // then ' 042', then '042'; an empty table gives '001'.
            sbSql.Append("SELECT TRIM(TO_CHAR(COALESCE(TO_NUMBER(MAX(AM12001), '999'), 0) + 1, '000')) AS NEXTPR01001 ");
            sbSql.Append("FROM AM12OPER ");

            // The result is loaded into a DataSet table named PR01KAKH, and the same name is used
            // to read it back below, so the two strings must match.
            if (DataBase.ExecSql(sbSql.ToString(), arrPara, ref ds, "PR01KAKH", connection, transaction) == true)
            {
                if (ds.Tables.Count > 0)
                {
                    // An aggregate with no GROUP BY returns exactly one row even on an empty
                    // table, so Rows[0] is present whenever the table is. TrimEnd drops trailing
                    // spaces from the converted value.
                    this._AM12001 = PFunc.ObjectToString(ds.Tables["PR01KAKH"].Rows[0]["NEXTPR01001"]).TrimEnd();
                    bReturn = true;
                }
            }

            return bReturn;
        }
        #endregion
        #endregion
    }
    #endregion
}
