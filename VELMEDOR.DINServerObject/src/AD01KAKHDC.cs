/*
 * Saves, checks and deletes one AD01KAKH row and its AD02KAKM child rows through DataBase.ExecSql,
 * always on the caller's connection and transaction. The properties carry the row's column values,
 * and ArrySearch carries AD02KAKMDC items for the child rows. UpdateTable inserts the parent row
 * when IsNew is set, reads back the key the database generated, then clears and rewrites the child
 * rows through UpdateAD02KAKM. IsExists counts matching parent rows by AD01001, or by AD01002 when
 * AD01001 is not positive. DeleteTable removes the parent row and then its child rows.
 */
using System;
using System.Data.Common;
using System.Data.OleDb;
using VELMEDOR.NCFrameWork;

namespace VELMEDOR.DINServerObject
{
	/// <summary>
	/// Serializable data object for one AD01KAKH row; each column is exposed as a property over a
	/// private field of the same name with a leading underscore.
	/// </summary>
	[Serializable]
	public class AD01KAKHDC : CMObjectDC
	{
		//**********************************************
		// InterFace-Field
		//**********************************************
	
		//客戶編號		
		private int _AD01001;
		/// <summary>
		/// Key used by IsExists when above zero and always by DeleteTable; the insert never writes
		/// it, so after a save the stored key is the one UpdateTable reads back, not this field.
		/// </summary>
		public int AD01001
		{
			get { return _AD01001; }
			set { _AD01001 = value; }
		}
		//客戶代號		
		private int _AD01002;
		/// <summary>
		/// Written by the insert, and used by IsExists as the lookup key whenever AD01001 is zero
		/// or negative.
		/// </summary>
		public int AD01002
		{
			get { return _AD01002; }
			set { _AD01002 = value; }
		}
		//啟用日期		
		private int _AD01003From;
		public int AD01003From
		{
			get { return _AD01003From; }
			set { _AD01003From = value; }
		}
		private int _AD01003To;
		public int AD01003To
		{
			get { return _AD01003To; }
			set { _AD01003To = value; }
		}
		//結財日期		
		private int _AD01004;
		public int AD01004
		{
			get { return _AD01004; }
			set { _AD01004 = value; }
		}
		//中文名稱		
		private string _AD01005;
		public string AD01005
		{
			get { return _AD01005; }
			set { _AD01005 = value; }
		}
		//英文名稱		
		private string _AD01006;
		public string AD01006
		{
			get { return _AD01006; }
			set { _AD01006 = value; }
		}
		//簡稱		
		private string _AD01007;
		public string AD01007
		{
			get { return _AD01007; }
			set { _AD01007 = value; }
		}
		//統一編號		
		private string _AD01008;
		public string AD01008
		{
			get { return _AD01008; }
			set { _AD01008 = value; }
		}
		//負責人		
		private string _AD01009;
		public string AD01009
		{
			get { return _AD01009; }
			set { _AD01009 = value; }
		}
		//郵遞區號		
		private string _AD01010;
		public string AD01010
		{
			get { return _AD01010; }
			set { _AD01010 = value; }
		}
		//地址		
		private string _AD01011;
		public string AD01011
		{
			get { return _AD01011; }
			set { _AD01011 = value; }
		}
		//幣別		
		private string _AD01012;
		/// <summary>
		/// Shares its column comment with AD01013, but it is a different column: this one is bound
		/// as VarChar of size 3, AD01013 as Numeric.
		/// </summary>
		public string AD01012
		{
			get { return _AD01012; }
			set { _AD01012 = value; }
		}
		//幣別		
		private int _AD01013;
		public int AD01013
		{
			get { return _AD01013; }
			set { _AD01013 = value; }
		}
		//匯率		
		private decimal _AD01014;
		/// <summary>
		/// Bound as OleDbType.Decimal in the insert, like AD01015.
		/// </summary>
		public decimal AD01014
		{
			get { return _AD01014; }
			set { _AD01014 = value; }
		}
		//信用額度		
		private decimal _AD01015;
		public decimal AD01015
		{
			get { return _AD01015; }
			set { _AD01015 = value; }
		}
		//收款條件		
		private int _AD01016From;
		public int AD01016From
		{
			get { return _AD01016From; }
			set { _AD01016From = value; }
		}
		private int _AD01016To;
		public int AD01016To
		{
			get { return _AD01016To; }
			set { _AD01016To = value; }
		}
		//關稅		
		private int _AD01017;
		public int AD01017
		{
			get { return _AD01017; }
			set { _AD01017 = value; }
		}
		//關稅申報類型		
		private string _AD01018;
		public string AD01018
		{
			get { return _AD01018; }
			set { _AD01018 = value; }
		}
		//關稅付款方式		
		private string _AD01019;
		public string AD01019
		{
			get { return _AD01019; }
			set { _AD01019 = value; }
		}
		//連絡電話		
		private string _AD01020;
		public string AD01020
		{
			get { return _AD01020; }
			set { _AD01020 = value; }
		}
		//行號		
		private int _AD01021;
		public int AD01021
		{
			get { return _AD01021; }
			set { _AD01021 = value; }
		}
		//業務部		
		private int _AD01022;
		public int AD01022
		{
			get { return _AD01022; }
			set { _AD01022 = value; }
		}
		//特別折扣		
		private int _AD01023;
		public int AD01023
		{
			get { return _AD01023; }
			set { _AD01023 = value; }
		}
		//假名		
		private int _AD01024;
		public int AD01024
		{
			get { return _AD01024; }
			set { _AD01024 = value; }
		}
		//業務同仁		
		private string _AD01025;
		public string AD01025
		{
			get { return _AD01025; }
			set { _AD01025 = value; }
		}
		//財務大同仁		
		private string _AD01026;
		public string AD01026
		{
			get { return _AD01026; }
			set { _AD01026 = value; }
		}
		//帳款同仁		
		private string _AD01027;
		public string AD01027
		{
			get { return _AD01027; }
			set { _AD01027 = value; }
		}
		//客服同仁		
		private string _AD01028;
		public string AD01028
		{
			get { return _AD01028; }
			set { _AD01028 = value; }
		}
		//進捨部門		
		private string _AD01029;
		public string AD01029
		{
			get { return _AD01029; }
			set { _AD01029 = value; }
		}
		//進捨同仁		
		private string _AD01030;
		public string AD01030
		{
			get { return _AD01030; }
			set { _AD01030 = value; }
		}
		//客戶代號不提示		
		private int _AD01032;
		public int AD01032
		{
			get { return _AD01032; }
			set { _AD01032 = value; }
		}
		//是否為授信客戶		
		private int _AD01033;
		public int AD01033
		{
			get { return _AD01033; }
			set { _AD01033 = value; }
		}
		//經銷商號碼		
		private string _AD01034;
		public string AD01034
		{
			get { return _AD01034; }
			set { _AD01034 = value; }
		}
		//AD01036
		private decimal _AD01036;
		/// <summary>
		/// Held as decimal here, but the insert binds it, and AD01037, with OleDbType.Numeric.
		/// </summary>
		public decimal AD01036
		{
			get { return _AD01036; }
			set { _AD01036 = value; }
		}
		//AD01037
		private decimal _AD01037;
		public decimal AD01037
		{
			get { return _AD01037; }
			set { _AD01037 = value; }
		}
		//AD01038
		private decimal _AD01038;
		public decimal AD01038
		{
			get { return _AD01038; }
			set { _AD01038 = value; }
		}

        //AD01039
        private decimal _AD01039;
        public decimal AD01039
        {
            get { return _AD01039; }
            set { _AD01039 = value; }
        }

		//AD01040
        private int _AD01040;
        public int AD01040
        {
            get { return _AD01040; }
            set { _AD01040 = value; }
        }
		
		//**********************************************
		// SearchCondition
		//**********************************************

		private int _nflag;
		private string _Comment1;
		private string _Comment2;
		private string _Comment3;

		//**********************************************
		// SearchCondition - Field
		//**********************************************

		
		/// <summary>
		/// 01. Column Description : 
		/// </summary>
		public string Comment1 { get { return _Comment1; }  set { _Comment1=value; } }
		/// <summary>
		/// 02. Column Description : 
		/// </summary>
		public string Comment2 { get { return _Comment2; }  set { _Comment2=value; } }
		/// <summary>
		/// 03. Column Description : 
		/// </summary>
		public string Comment3 { get { return _Comment3; }  set { _Comment3=value; } }
		/// <summary>
		/// 04. 
		/// </summary>
		public int Flag  { get { return _nflag; }  set { _nflag=value; } }
		/// <summary>
		/// 05. ArrayList
		/// </summary>
		private System.Collections.ArrayList _arrayList  = new System.Collections.ArrayList();
		/// <summary>
		/// Holds the child rows UpdateAD02KAKM writes; every element must be an AD02KAKMDC, and
		/// UpdateTable reads Count without a null check, so a saved new row needs a non-null list.
		/// </summary>
		public System.Collections.ArrayList ArrySearch  { get { return _arrayList; }  set { _arrayList=value; } }

		//**********************************************
		// Constructor
		//**********************************************

		public AD01KAKHDC(){
		}

		//**********************************************
		// Method
		//**********************************************

		public override bool UpdateTable(DbConnection connection, DbTransaction transaction)
		//前端(AD)選單還是可能做更動, 所以該程式還是有用到
		{ 
			// Starts true so that a parent insert followed by an empty child list reports success.
			bool blnRes = true;

			System.Text.StringBuilder cmdSql = new System.Text.StringBuilder();
			NCArrayList arrPara = new NCArrayList();
			NCPara tmpPara = null;
			
			#region SQL + Para

			//---------------------------------------------------
			// 新增的 SQL 語法
			//---------------------------------------------------
			if (this.IsNew)
			{
				//------ Insert 語法 ------//
                cmdSql.Append("INSERT INTO AD01KAKH(AD01002,AD01005,AD01006, ");
				// Fourteen columns are listed and AD01001 is not among them, so its value comes
				// from the database.
				cmdSql.Append("AD01007, AD01008, AD01009, AD01012, AD01013, ");
				cmdSql.Append("AD01014, AD01015, AD01020, AD01022, AD01036, AD01037 ) ");
				// The fourteen '?' markers match the column count; adding a column needs both a
				// marker here and a parameter below.
				cmdSql.Append("VALUES( ? , ? , ? ,");
				cmdSql.Append("? , ? , ? , ? , ? , ");
				cmdSql.Append("? , ? , ? , ?, ? , ? ) ");
			} 

			//---------------------------------------------------
			// 共用的參數(一次做完可避免排列錯參數位置)
			//---------------------------------------------------

			//客戶代號		
			tmpPara = new NCPara("AD01002", OleDbType.Numeric, 0, _AD01002);
			// Parameters are added in the same order as the insert's column list, because OleDb
			// '?' markers bind by position, not by name; a parameter added out of order goes into
			// the wrong column.
			arrPara.Add(tmpPara);
			//中文名稱		
			tmpPara = new NCPara("AD01005", OleDbType.VarChar, 24, _AD01005, " ");
			// VarChar parameters carry a size (24 here) and an extra " " argument that every
			// string parameter in this file passes.
			arrPara.Add(tmpPara);
			//英文名稱		
			tmpPara = new NCPara("AD01006", OleDbType.VarChar, 24, _AD01006, " ");
			arrPara.Add(tmpPara);
			//簡稱		
			tmpPara = new NCPara("AD01007", OleDbType.VarChar, 20, _AD01007, " ");
			arrPara.Add(tmpPara);
			//統一編號		
			tmpPara = new NCPara("AD01008", OleDbType.VarChar, 20, _AD01008, " ");
			arrPara.Add(tmpPara);
			//負責人		
			tmpPara = new NCPara("AD01009", OleDbType.VarChar, 20, _AD01009, " ");
			arrPara.Add(tmpPara);
			//幣別		
			tmpPara = new NCPara("AD01012", OleDbType.VarChar, 3, _AD01012, " ");
			arrPara.Add(tmpPara);
			//幣別		
			tmpPara = new NCPara("AD01013", OleDbType.Numeric, 0, _AD01013);
			arrPara.Add(tmpPara);
			//匯率		
			tmpPara = new NCPara("AD01014", OleDbType.Decimal, 0, _AD01014);
			arrPara.Add(tmpPara);
			//信用額度		
			tmpPara = new NCPara("AD01015", OleDbType.Decimal, 0, _AD01015);
			arrPara.Add(tmpPara);
			//連絡電話		
			tmpPara = new NCPara("AD01020", OleDbType.VarChar, 2, _AD01020, " ");
			arrPara.Add(tmpPara);
			//業務部		
			tmpPara = new NCPara("AD01022", OleDbType.Numeric, 0, _AD01022);
			arrPara.Add(tmpPara);
		    // These two decimal values are bound as Numeric, not Decimal like AD01014 and AD01015.
		    tmpPara = new NCPara("AD01036", OleDbType.Numeric, 0, _AD01036);
			arrPara.Add(tmpPara);
		    tmpPara = new NCPara("AD01037", OleDbType.Numeric, 0, _AD01037);
			arrPara.Add(tmpPara);

		    #endregion

			// The insert's success decides whether the key read-back and child-row steps run at
			// all.
			blnRes = DataBase.ExecSql(cmdSql.ToString(), arrPara, connection, transaction);

            //trg_AD01KKH_ADD
            //新增記錄若成功, 則依已知所有記錄中之客戶編號最大者, 以此客戶編號
            //進行添加客戶附屬表之記錄(AD02KAKM)
            if (blnRes == true)
            {
                // Stays 0 unless the read-back succeeds, and is only used when it does.
                int iAD01001 = 0;
                cmdSql = new System.Text.StringBuilder();
                // AD01001 is not in the insert column list, so the new row's AD01001 comes from
                // the database. It is read back here as the last identity value generated on this
                // connection, inside the same transaction as the insert. That value then keys
                // every AD02KAKM row written below.
                cmdSql.Append("SELECT LASTVAL()");

                // Placeholder that ExecSql's ref argument replaces with the scalar the query
                // returns.
                object outObj = new object();
                // Runs with no parameters; a failed call or a null result sets blnRes to false,
                // which skips the AD02KAKM delete and insert.
                if (DataBase.ExecSql(cmdSql.ToString(), (NCArrayList)null, ref outObj, connection, transaction) && outObj != null)
                {
                    // LASTVAL returns a 64-bit value; one above 2147483647 would make
                    // Convert.ToInt32 throw an OverflowException, which this method does not
                    // catch.
                    iAD01001 = Convert.ToInt32(outObj);
                }
                else
                {
                    blnRes = false;
                }

                if (blnRes == true)
                {
                    //trg_AD01KKH_ADD
                    //先刪除原有記錄, 不然怕資料庫中有非同步之資料產生. 再來則不加以判斷新增
                    //記錄與修改記錄. 已刪除再新增, 只會有新增之作用
                    cmdSql = new System.Text.StringBuilder();
                    // Deleting all child rows for the key first means the inserts that follow
                    // never collide with rows already stored under it.
                    cmdSql.Append("DELETE FROM AD02KAKM WHERE AD02001 = ? ");
                    // The list still holds the fourteen insert parameters, so it is cleared to
                    // leave only the key for this statement.
                    arrPara.Clear();
                    tmpPara = new NCPara("AD02001", OleDbType.Numeric, 0, iAD01001);
                    arrPara.Add(tmpPara);

                    if (DataBase.ExecSql(cmdSql.ToString(), arrPara, connection, transaction))
                    {
                        // With an empty list the delete still runs and blnRes stays true, so the
                        // parent ends up with no child rows.
                        if (_arrayList.Count > 0)
                        {
                            blnRes = UpdateAD02KAKM(iAD01001, connection, transaction);
                        }
                    }
                    else
                    {
                        blnRes = false;
                    }
                }

            }

            // Called whatever blnRes is, and its return value is not used; the caller gets blnRes
            // alone.
            base.UpdateTable(connection, transaction);

            return blnRes;

		}


		/// <summary>
		/// trg_AD01KKH_ADD
		/// </summary>
		/// <param name="ad02001"></param>
		/// <param name="connection"></param>
		/// <param name="transaction"></param>
		/// <returns></returns>
		public bool UpdateAD02KAKM(int ad02001, DbConnection connection, DbTransaction transaction)
		{ 
			// Starts false, so a call with an empty list returns false; UpdateTable avoids that by
			// only calling when Count is above zero.
			bool blnRes = false;

			// Any exception, including an InvalidCastException from a list element that is not an
			// AD02KAKMDC, ends the loop and turns into a false result.
			try
			{
                //trg_AD01KKH_ADD
                System.Text.StringBuilder cmdSql = new System.Text.StringBuilder();
				// Thirty-seven columns, AD02001 to AD02033 and then AD02035 to AD02038 with
				// AD02034 left out, matched by thirty-seven '?' markers below.
				cmdSql.Append("INSERT INTO AD02KAKM(AD02001, AD02002, AD02003, AD02004, ");
				cmdSql.Append("AD02005, AD02006, AD02007, AD02008, AD02009, AD02010, ");
				cmdSql.Append("AD02011, AD02012, AD02013, AD02014, AD02015, AD02016, ");
				cmdSql.Append("AD02017, AD02018, AD02019, AD02020, AD02021, AD02022, ");
				cmdSql.Append("AD02023, AD02024, AD02025, AD02026, AD02027, AD02028, AD02029, AD02030, AD02031, AD02032, AD02033, AD02035, AD02036, AD02037, AD02038) ");
                cmdSql.Append("VALUES(?, ?, ?, ?, ");
				cmdSql.Append("?, ?, ?, ?, ?, ?, ");
				cmdSql.Append("?, ?, ?, ?, ?, ?, ");
				cmdSql.Append("?, ?, ?, ?, ?, ?, ");
				cmdSql.Append("?, ?, ?, ?, ?, ?, ?, ?, ?, ?, ?, ?, ?, ?, ?) ");

				// Caps the rows written at 9999: a list of 10050 items writes only the first 9999,
				// numbered 1 to 9999 in AD02002.
				int cnt = _arrayList.Count;
				if(cnt > 9999)
					cnt = 9999;
				
				AD02KAKMDC dc;
				NCArrayList arrPara = new NCArrayList();
				NCPara tmpPara = null;

				// Each item is written by a separate ExecSql call on the same statement text.
				for(int i=0; i<cnt; i++)
				{
					dc = (AD02KAKMDC)_arrayList[i];
					// The shared list is cleared for each item so every row gets exactly its own
					// 37 parameters.
					arrPara.Clear();

					#region SQL 參數

					//共用的參數
					//AD02001
					tmpPara = new NCPara("AD02001", OleDbType.Numeric, 0, ad02001);
					// Every child row gets the parent key passed in, which UpdateTable takes from
					// the insert's read-back.
					arrPara.Add(tmpPara);
					//AD02002
					tmpPara = new NCPara("AD02002", OleDbType.Numeric, 0, (i+1));
					// The sequence number comes from the list position, not from the item, so the
					// first item is 1, the second 2, and so on.
					arrPara.Add(tmpPara);
					//AD02003
					tmpPara = new NCPara("AD02003", OleDbType.Numeric, 0, dc.AD02003);
					arrPara.Add(tmpPara);
					//AD02004
					tmpPara = new NCPara("AD02004", OleDbType.Char, 4, dc.AD02004, " ");
					// Char parameters are fixed-length; the sizes here (4, 5, 3 and 36 further
					// down) are those passed for each column.
					arrPara.Add(tmpPara);
					//AD02005
					tmpPara = new NCPara("AD02005", OleDbType.Numeric, 0, dc.AD02005);
					arrPara.Add(tmpPara);
					//AD02006
					tmpPara = new NCPara("AD02006", OleDbType.Numeric, 0, dc.AD02006);
					arrPara.Add(tmpPara);
                    //AD02007
                    tmpPara = new NCPara("AD02007", OleDbType.Numeric, 0, dc.AD02007);
                    arrPara.Add(tmpPara);
                    //AD02008
                    tmpPara = new NCPara("AD02008", OleDbType.Numeric, 0, dc.AD02008);
                    arrPara.Add(tmpPara);
					//AD02009
					tmpPara = new NCPara("AD02009", OleDbType.Numeric, 0, dc.AD02009);
					arrPara.Add(tmpPara);
					//AD02010
					tmpPara = new NCPara("AD02010", OleDbType.Numeric, 0, dc.AD02010);
					arrPara.Add(tmpPara);
					//AD02011
					tmpPara = new NCPara("AD02011", OleDbType.Numeric, 0, dc.AD02011);
					arrPara.Add(tmpPara);
					//AD02012
					tmpPara = new NCPara("AD02012", OleDbType.Numeric, 0, dc.AD02012);
					arrPara.Add(tmpPara);
					//AD02013
					tmpPara = new NCPara("AD02013", OleDbType.Numeric, 0, dc.AD02013);
					arrPara.Add(tmpPara);
					//AD02014
					tmpPara = new NCPara("AD02014", OleDbType.Numeric, 0, dc.AD02014);
					arrPara.Add(tmpPara);
					//AD02015
					tmpPara = new NCPara("AD02015", OleDbType.Numeric, 0, dc.AD02015);
					arrPara.Add(tmpPara);
					//AD02016
					tmpPara = new NCPara("AD02016", OleDbType.Numeric, 0, dc.AD02016);
					arrPara.Add(tmpPara);
					//AD02017
					tmpPara = new NCPara("AD02017", OleDbType.Numeric, 0, dc.AD02017);
					arrPara.Add(tmpPara);
					//AD02018
					tmpPara = new NCPara("AD02018", OleDbType.Numeric, 0, dc.AD02018);
					arrPara.Add(tmpPara);
					//AD02019
					tmpPara = new NCPara("AD02019", OleDbType.Numeric, 0, dc.AD02019);
					arrPara.Add(tmpPara);
					//AD02020
					tmpPara = new NCPara("AD02020", OleDbType.Char, 5, dc.AD02020, " ");
					arrPara.Add(tmpPara);
					//AD02021
					tmpPara = new NCPara("AD02021", OleDbType.Char, 3, dc.AD02021, " ");
					arrPara.Add(tmpPara);
					//AD02022
					tmpPara = new NCPara("AD02022", OleDbType.Numeric, 0, dc.AD02022);
					arrPara.Add(tmpPara);
					//AD02023
					tmpPara = new NCPara("AD02023", OleDbType.Numeric, 0, dc.AD02023);
					arrPara.Add(tmpPara);
					//AD02024
					tmpPara = new NCPara("AD02024", OleDbType.Numeric, 0, dc.AD02024);
					arrPara.Add(tmpPara);
					//AD02025
					tmpPara = new NCPara("AD02025", OleDbType.Char, 3, dc.AD02025, " ");
					arrPara.Add(tmpPara);
					//AD02026
					tmpPara = new NCPara("AD02026", OleDbType.Char, 36, dc.AD02026, " ");
					arrPara.Add(tmpPara);
					//AD02027
					tmpPara = new NCPara("AD02027", OleDbType.Char, 3, dc.AD02027, " ");
					arrPara.Add(tmpPara);
					//AD02028
					tmpPara = new NCPara("AD02028", OleDbType.Char, 36, dc.AD02028, " ");
					arrPara.Add(tmpPara);
					//AD02029
					tmpPara = new NCPara("AD02029", OleDbType.Numeric, 0, dc.AD02029);
					arrPara.Add(tmpPara);
					//AD02030
					tmpPara = new NCPara("AD02030", OleDbType.Numeric, 0, dc.AD02030);
					arrPara.Add(tmpPara);
					//AD02031
					tmpPara = new NCPara("AD02031", OleDbType.Decimal, 0, dc.AD02031);
					arrPara.Add(tmpPara);
					//AD02032
					tmpPara = new NCPara("AD02032", OleDbType.Numeric, 0, dc.AD02032);
					arrPara.Add(tmpPara);
					//AD02033
					tmpPara = new NCPara("AD02033", OleDbType.Numeric, 0, dc.AD02033);
					arrPara.Add(tmpPara);
					//AD02035
					tmpPara = new NCPara("AD02035", OleDbType.Numeric, 0, dc.AD02035);
					arrPara.Add(tmpPara);
					//AD02036
					tmpPara = new NCPara("AD02036", OleDbType.Numeric, 0, dc.AD02036);
					arrPara.Add(tmpPara);
					//AD02037
					tmpPara = new NCPara("AD02037", OleDbType.Numeric, 0, dc.AD02037);
					arrPara.Add(tmpPara);

					//AD02038
					tmpPara = new NCPara("AD02038", OleDbType.Numeric, 0, dc.AD02038);
					arrPara.Add(tmpPara);

					#endregion
                
					// After the first failed insert the loop stops and returns false; rows already
					// inserted stay in the transaction, and whether they are kept is up to the
					// caller's commit or rollback.
					if(DataBase.ExecSql(cmdSql.ToString(), arrPara, connection, transaction))
					{
						blnRes = true;
					}
					else
					{
						blnRes = false;
						break;
					}

				}

			}
			catch(Exception)
			{ 
				// The exception is dropped; only the false result reaches UpdateTable.
				blnRes = false;
			}

			return blnRes;

		}



		/// <summary>
		/// Returns true only when the count query succeeds, returns a non-null value, and that
		/// count is above zero.
		/// </summary>
		public override bool IsExists(DbConnection connection, DbTransaction transaction)
		{ 
			System.Text.StringBuilder cmdSql = new System.Text.StringBuilder();
			NCArrayList arrPara = new NCArrayList();
			NCPara tmpPara = null;

			#region SQL 語法
			cmdSql.Append("SELECT COUNT(0) AS CNT ");
			cmdSql.Append("FROM AD01KAKH ");
			// A row not yet saved usually has AD01001 at 0, so it is looked up by AD01002; a
			// positive AD01001 takes priority even if AD01002 is also set.
			if(_AD01001 > 0)
			{ 
				cmdSql.Append("WHERE AD01001 = ? ");
				tmpPara = new NCPara("AD01001", OleDbType.Numeric, 0, _AD01001);
				arrPara.Add(tmpPara);
			}
			else
			{ 
				cmdSql.Append("WHERE AD01002 = ? ");
				tmpPara = new NCPara("AD01002", OleDbType.Numeric, 0, _AD01002);
				arrPara.Add(tmpPara);
			}
			#endregion

			object outObj = new object();
			if(DataBase.ExecSql(cmdSql.ToString(), arrPara, ref outObj, connection, transaction) &&
				outObj != null && int.Parse(outObj.ToString())>0)
			{ 
				return true;
			}
			else
			{ 
				return false;
			}

		}

		//前端(AD)選單還是可能做更動, 所以該程式還是有用到
		public override bool DeleteTable(DbConnection connection, DbTransaction transaction)
		{ 
			// Stays false if the parent delete fails, in which case the child delete is never
			// tried.
			bool blnRes = false;

			System.Text.StringBuilder cmdSql = new System.Text.StringBuilder();
			NCArrayList arrPara = new NCArrayList();
			NCPara tmpPara = null;

			#region SQL + Para
			cmdSql.Append("DELETE FROM AD01KAKH WHERE AD01001 = ? ");
			tmpPara = new NCPara("AD01001", OleDbType.Numeric, 0, _AD01001);
			arrPara.Add(tmpPara);
		
			// The child delete runs only after the parent delete succeeds; both share the caller's
			// transaction.
			if(DataBase.ExecSql(cmdSql.ToString(), arrPara, connection, transaction))
			{ 
				cmdSql = new System.Text.StringBuilder();
				cmdSql.Append("DELETE FROM AD02KAKM WHERE AD02001 = ?");
				// Reuses the parameter list from the parent delete; its single parameter is named
				// AD01001 but binds by position to AD02001 with the same key.
				blnRes = DataBase.ExecSql(cmdSql.ToString(), arrPara, connection, transaction);
			}
			#endregion

			// Called whatever the deletes returned, and its result is not used; blnRes reflects
			// only the child delete, or false if the parent delete failed.
			base.DeleteTable(connection, transaction);

			return blnRes;
		}

	}
}
