/*
 * Saves one header row in AD01KAKH and its detail rows in AD02KAKM inside one transaction on the
 * connection given to the constructor. Register opens the transaction and either inserts or
 * updates the header, depending on whether AD01001 is zero. After an insert it reads back the new
 * header number. It then deletes every AD02KAKM row for that number and calls UpdateAD02KAKM to
 * insert the rows from the list it received. The list passes between the two methods through the
 * _listKAKM field, so UpdateAD02KAKM works on the list Register last stored and inside the
 * transaction Register started. Register commits in its finally block when every step reported
 * success and rolls back otherwise.
 */
using System;
using System.Collections;
using System.Data.OleDb;
using VELMEDOR.NCFrameWork;

namespace VELMEDOR.DINServerObject
{
    //==============================
    //Class  : RegisterData
    //Title  : JicJ020-AD01KAKH,AD02KAKMレジスタクラス
    //==============================
    [Serializable]
    public class RegisterData : CMObjectDC
    {
        /// <summary>
        /// Supplies both the connection and the open transaction that every statement runs on; the
        /// constructor sets it, and Register calls Begin on it before any SQL runs.
        /// </summary>
        internal NCDataConnection DataConnection;
        /// <summary>
        /// Holds the AD02KAKMDC detail rows between Register, which replaces it with the caller's
        /// list, and UpdateAD02KAKM, which reads it; the field refers to the caller's own list
        /// object, not a copy.
        /// </summary>
        internal ArrayList _listKAKM = new ArrayList();
        /// <summary>
        /// Shared by every instance; used here only to turn date text and query results into int
        /// values.
        /// </summary>
        private static NCPublicFunction m_pFunc = new NCPublicFunction();
        /// <summary>
        /// Shared by every instance and created by the first constructor call; UpdateAD02KAKM
        /// writes caught exceptions to it.
        /// </summary>
        private static NCLogger Log = null;
        //==============================================================
        //概要    : コンストラクタ
        //引数    : NCDataConnection    接続
        //戻り値  : なし
        //制限事項: 
        //==============================================================
        public RegisterData(NCDataConnection connection)
        {
            // The log type is set before GetInstance so the shared logger is created with it;
            // later instances skip this block because Log is no longer null.
            if (Log == null)
            {
                NCLogger.SetLogType(LogTypeManager.StringValue);
                Log = NCLogger.GetInstance();
            }
            DataConnection = connection;
        }
        /// <summary>
        /// 受注締マスタ更新
        /// </summary>
        /// <param name="ad01DC"></param>
        /// <param name="lstRowNo"></param>
        /// <param name="nKakouNo"></param>
        /// <returns></returns>
        public bool Register(AD01KAKHDC ad01DC, ArrayList lstRowNo, out int nKakouNo)
        {
            // Stays false until the header statement succeeds; its final value decides in the
            // finally block whether the transaction commits or rolls back, so every failure path
            // must leave it false.
            bool flag = false;

            try
            {
                nKakouNo = 0;
                _listKAKM = lstRowNo;
                System.Text.StringBuilder bufSql = new System.Text.StringBuilder();
                System.Boolean bCreateFlg = false;

                // All statements below, including the detail deletes and the inserts made through
                // UpdateAD02KAKM, run in this transaction, so a failure at any step also undoes
                // the header change.
                DataConnection.Begin();

                //加工番号が新規の場合、
                if (ad01DC.AD01001 == 0)
                {
                    bCreateFlg = true;
                    // Flag 1 selects the 36-column insert, which also fills AD01017, AD01023 to
                    // AD01029 and AD01032 to AD01034 from the caller; any other value uses the
                    // 26-column insert.
                    if (ad01DC.Flag == 1)
                    {
                        bufSql.Append("INSERT INTO AD01KAKH(AD01002, AD01003, AD01004, AD01005, ");
                        bufSql.Append("AD01006, AD01007, AD01008, AD01009, AD01010, AD01011, AD01012, AD01013, ");
                        bufSql.Append("AD01014, AD01015, AD01016, AD01017, AD01018, AD01019, AD01020, AD01022, ");
                        bufSql.Append("AD01023, AD01024, AD01025, AD01026, AD01027, AD01028, AD01029, AD01030, ");
                        bufSql.Append("AD01032, AD01033, AD01034, AD01036, AD01037,AD01038,AD01039, AD01040) ");
                        bufSql.Append("VALUES( ? , ? , ? , ? , ");
                        bufSql.Append("? , ? , ? , ? , ? , ? , ? , ? , ");
                        bufSql.Append("? , ? , ? , ? , ? , ? , ?, ?, ?, ");
                        bufSql.Append("? , ? , ? , ? , ? , ? , ? , ? , ? , ?, ? , ? , ? , ? , ?) ");
                    }
                    else
                    {
                        bufSql.Append("INSERT INTO AD01KAKH(AD01002, AD01003, AD01004, AD01005, ");
                        bufSql.Append("AD01006, AD01007, AD01008, AD01009, AD01010, AD01011, AD01012, AD01013, ");
                        bufSql.Append("AD01014, AD01015, AD01016, AD01017, AD01018, AD01019, AD01020, AD01022, AD01030, AD01036, AD01037,AD01038,AD01039,AD01040) ");
                        bufSql.Append("VALUES( ? , ? , ? , ? , ");
                        bufSql.Append("? , ? , ? , ? , ? , ? , ? , ? , ");
                        // The fourth value on this row is the literal 0 for AD01017, so this
                        // insert has 26 columns but only 25 placeholders.
                        bufSql.Append("? , ? , ? , 0 , ? , ? , ?, ?, ?, ?, ? , ? , ?, ?) ");
                    }
                }
                else
                {
                    // An existing header keeps its number, which serves both as the WHERE key and
                    // as the key the detail rows are rewritten under.
                    nKakouNo = ad01DC.AD01001;
                    // The update leaves AD01016 and AD01017 untouched and never sets the Flag 1
                    // only columns, so those keep the values written at insert time.
                    bufSql.Append("UPDATE AD01KAKH SET ");
                    bufSql.Append("AD01002 = ? , AD01003 = ? , AD01004 = ? , ");
                    bufSql.Append("AD01005 = ? , AD01006 = ? , AD01007 = ? , ");
                    bufSql.Append("AD01008 = ? , AD01009 = ? , AD01010 = ? , ");
                    bufSql.Append("AD01011 = ? , AD01012 = ? , AD01013 = ? , ");
                    bufSql.Append("AD01014 = ? , AD01015 = ? , ");
                    bufSql.Append("AD01018 = ? , AD01019 = ?,  ");
                    bufSql.Append("AD01020 = ? , AD01022 = ? , AD01030 = ?, AD01036 = ?, AD01037 = ? ");
                    bufSql.Append(", AD01038 = ?, AD01039 = ? ,AD01040= ? ");
                    bufSql.Append("WHERE AD01001 = ? ");
                }

                // Placeholders are positional "?" markers, so parameters must be added in the
                // exact order the chosen statement lists them. The conditional blocks below add or
                // skip parameters so that each statement gets its own count: 36 for the Flag 1
                // insert, 25 for the other insert, and 25 for the update including the key.
                NCArrayList alPara = new NCArrayList();
                NCPara para = null;

                para = new NCPara("AD01002", OleDbType.Numeric, 0, ad01DC.AD01002);
                alPara.Add(para);
                para = new NCPara("AD01003", OleDbType.Numeric, 0, ad01DC.AD01003From);
                alPara.Add(para);
                para = new NCPara("AD01004", OleDbType.Numeric, 0, ad01DC.AD01004);
                alPara.Add(para);
                para = new NCPara("AD01005", OleDbType.VarChar, 24, ad01DC.AD01005, " ");
                alPara.Add(para);
                para = new NCPara("AD01006", OleDbType.VarChar, 24, ad01DC.AD01006, " ");
                alPara.Add(para);
                para = new NCPara("AD01007", OleDbType.VarChar, 20, ad01DC.AD01007, " ");
                alPara.Add(para);
                para = new NCPara("AD01008", OleDbType.VarChar, 20, ad01DC.AD01008, " ");
                alPara.Add(para);
                para = new NCPara("AD01009", OleDbType.VarChar, 20, ad01DC.AD01009, " ");
                alPara.Add(para);
                para = new NCPara("AD01010", OleDbType.VarChar, 20, ad01DC.AD01010, " ");
                alPara.Add(para);
                para = new NCPara("AD01011", OleDbType.VarChar, 13, ad01DC.AD01011, " ");
                alPara.Add(para);
                para = new NCPara("AD01012", OleDbType.VarChar, 3, ad01DC.AD01012, " ");
                alPara.Add(para);
                para = new NCPara("AD01013", OleDbType.Numeric, 0, ad01DC.AD01013);
                alPara.Add(para);
                para = new NCPara("AD01014", OleDbType.Decimal, 0, ad01DC.AD01014);
                alPara.Add(para);
                para = new NCPara("AD01015", OleDbType.Decimal, 0, ad01DC.AD01015);
                alPara.Add(para);

                // Today's date as an eight-digit year, month, day integer; it becomes AD01022 on
                // every save, and AD01016 on a new header when Flag is not 1.
                int nToday = m_pFunc.StringToInt(DateTime.Today.ToString("yyyyMMdd"), 0);

                // When Flag is 1, on insert AD01016 comes from the caller and AD01017 is bound.
                // Otherwise a new row gets today's date in AD01016, and AD01017 is the literal 0
                // written into the SQL, so no parameter is added for it.
                if (ad01DC.Flag == 1 && bCreateFlg)
                {
                    if (bCreateFlg)
                    {
                        para = new NCPara(":AD01016", OleDbType.Numeric, 0, ad01DC.AD01016From);
                        alPara.Add(para);
                    }
                    para = new NCPara("AD01017", OleDbType.Numeric, 0, ad01DC.AD01017, 0);
                    alPara.Add(para);
                }
                else
                {
                    if (bCreateFlg)
                    {
                        para = new NCPara("AD01016", OleDbType.Numeric, 0, nToday);
                        alPara.Add(para);
                    }
                }
                para = new NCPara("AD01018", OleDbType.VarChar, 3, ad01DC.AD01018, " ");
                alPara.Add(para);
                para = new NCPara("AD01019", OleDbType.VarChar, 36, ad01DC.AD01019, " ");
                alPara.Add(para);
                para = new NCPara("AD01020", OleDbType.VarChar, 50, ad01DC.AD01020, " ");
                alPara.Add(para);
                // AD01022 is stamped with today's date on insert and update alike, whatever value
                // the caller's object holds.
                para = new NCPara("AD01022", OleDbType.Numeric, 0, nToday);
                alPara.Add(para);

                // These seven values exist only in the Flag 1 insert, placed between AD01022 and
                // AD01030 to match its column list.
                if (ad01DC.Flag == 1 && bCreateFlg)
                {
                    para = new NCPara(":AD01023", OleDbType.Numeric, 0, ad01DC.AD01023);
                    alPara.Add(para);
                    para = new NCPara(":AD01024", OleDbType.Numeric, 0, ad01DC.AD01024);
                    alPara.Add(para);
                    para = new NCPara(":AD01025", OleDbType.VarChar, 64, ad01DC.AD01025);
                    alPara.Add(para);
                    para = new NCPara(":AD01026", OleDbType.VarChar, 128, ad01DC.AD01026);
                    alPara.Add(para);
                    para = new NCPara(":AD01027", OleDbType.VarChar, 128, ad01DC.AD01027);
                    alPara.Add(para);
                    para = new NCPara(":AD01028", OleDbType.VarChar, 128, ad01DC.AD01028);
                    alPara.Add(para);
                    para = new NCPara(":AD01029", OleDbType.VarChar, 256, ad01DC.AD01029, " ");
                    alPara.Add(para);
                }
                para = new NCPara("AD01030", OleDbType.VarChar, 24, ad01DC.AD01030, " ");
                alPara.Add(para);
                // The same rule applies to AD01032 to AD01034, which sit between AD01030 and
                // AD01036 in the Flag 1 insert.
                if (ad01DC.Flag == 1 && bCreateFlg)
                {
                    para = new NCPara("AD01032", OleDbType.Numeric, 0, ad01DC.AD01032);
                    alPara.Add(para);
                    para = new NCPara("AD01033", OleDbType.Numeric, 0, ad01DC.AD01033);
                    alPara.Add(para);
                    para = new NCPara("AD01034", OleDbType.LongVarChar, 0, ad01DC.AD01034, " ");
                    alPara.Add(para);
                }
                para = new NCPara("AD01036", OleDbType.Numeric, 0, ad01DC.AD01036);
                alPara.Add(para);
                para = new NCPara("AD01037", OleDbType.Numeric, 0, ad01DC.AD01037);
                alPara.Add(para);
                para = new NCPara("AD01038", OleDbType.Numeric, 0, ad01DC.AD01038);
                alPara.Add(para);
                para = new NCPara("AD01039", OleDbType.Numeric, 0, ad01DC.AD01039);
                alPara.Add(para);
                para = new NCPara("AD01040", OleDbType.Integer, 0, ad01DC.AD01040);
                alPara.Add(para);
                // The key is added last because the WHERE placeholder follows all SET placeholders
                // in the update.
                if (!bCreateFlg)
                {
                    para = new NCPara("AD01001", OleDbType.Numeric, 0, nKakouNo);
                    alPara.Add(para);
                }
                // A false result from the header statement skips the readback and the detail
                // rewrite, returns false with nKakouNo set to 0, and leads the finally block to
                // roll back.
                if (DataBase.ExecSql(bufSql.ToString(), alPara, DataConnection.Connection, DataConnection.Transaction))
                {
                    flag = true;
                    if (bCreateFlg)
                    {
                        // A new header's number is assigned by the database. It is read back as
                        // the last identity value generated on this connection, so another
                        // connection's insert cannot be taken for it. If no value comes back, flag
                        // is set to false and the whole save is rolled back.
                        bufSql = new System.Text.StringBuilder();
                        bufSql.Append("SELECT LASTVAL()");
                        Object max = new Object();
                        if (DataBase.ExecSql(bufSql.ToString(), null, ref max, DataConnection.Connection, DataConnection.Transaction) && null != max)
                        {
                            // From here nKakouNo holds the new header's number, and it is used as
                            // the AD02001 key for the delete and the detail inserts below.
                            nKakouNo = m_pFunc.ObjectToInt(max);
                        }
                        else
                        {
                            flag = false;
                        }
                    }
                    if (flag)
                    {
                        bufSql = new System.Text.StringBuilder();

                        // Every existing detail row for the header is removed first, so the list
                        // is written as a full replacement; on a new header nothing matches.
                        bufSql.Append("DELETE FROM AD02KAKM WHERE AD02001 = ? ");
                        alPara.Clear();
                        para = new NCPara("AD02001", OleDbType.Numeric, 0, nKakouNo);
                        alPara.Add(para);

                        if (DataBase.ExecSql(bufSql.ToString(), alPara, DataConnection.Connection, DataConnection.Transaction))
                        {
                            // With an empty list the header is left with no detail rows and flag
                            // stays true, so the save commits with the old rows deleted.
                            if (_listKAKM.Count > 0)
                            {
                                // UpdateAD02KAKM reads _listKAKM, set at the start of this method,
                                // and reports failures by returning false rather than throwing, so
                                // a failed detail insert still reaches the rollback in finally.
                                flag = UpdateAD02KAKM(nKakouNo);
                            }
                        }
                        else
                        {
                            flag = false;
                        }
                    }
                }
                else
                {
                    flag = false;
                    nKakouNo = 0;
                    DataConnection.Rollback();
                }
                return flag;
            }
            catch (Exception ex)
            {
                // Exceptions from the header, readback or delete statements are rethrown, but the
                // finally block runs first and rolls back because flag is false.
                flag = false;
                nKakouNo = 0;
                throw ex;
            }
            finally
            {
                // Commits only when flag is still true, which requires the header statement, the
                // number readback for inserts, the delete and every detail insert to have
                // succeeded.
                if (flag)
                {
                    DataConnection.Commit();
                }
                else
                {
                    DataConnection.Rollback();
                }
            }
        }
        /// <summary>
        /// 受注締行マスタ更新
        /// </summary>
        /// <param name="processNo"></param>
        /// <returns></returns>
        public bool UpdateAD02KAKM(int processNo)
        {
            // With an empty list the loop never runs and false is returned; Register avoids this
            // by calling only when the list has rows.
            bool flag = false;

            try
            {
                // The statement text is built once and reused for every row; only the parameter
                // values change per row.
                System.Text.StringBuilder bufSql = new System.Text.StringBuilder();

                bufSql.Append("INSERT INTO AD02KAKM(AD02001, AD02002, AD02003, AD02004, ");
                bufSql.Append("AD02005, AD02006, AD02007, AD02008, AD02009, AD02010, ");
                bufSql.Append("AD02011, AD02012, AD02013, AD02014, AD02015, AD02016, ");
                bufSql.Append("AD02017, AD02018, AD02019, AD02020, AD02021, AD02022, ");
                bufSql.Append("AD02023, AD02024, AD02025, AD02026, AD02027, AD02028, AD02029, AD02030, AD02031, AD02032, AD02033, AD02035, AD02036, AD02037, AD02038) ");
                bufSql.Append("VALUES(?, ?, ?, ?, ");
                bufSql.Append("?, ?, ?, ?, ?, ?, ");
                bufSql.Append("?, ?, ?, ?, ?, ?, ");
                bufSql.Append("?, ?, ?, ?, ?, ?, ");
                bufSql.Append("?, ?, ?, ?, ?, ?, ?, ?, ?, ?, ?, ?, ?, ?, ?) ");

                // Line numbers in AD02002 run from 1 and the count is capped at 9999, so a list of
                // 10050 rows inserts only the first 9999 and skips the rest without error.
                int max = _listKAKM.Count;

                if (max > 9999)
                {
                    max = 9999;
                }

                AD02KAKMDC AD02DC;
                NCArrayList alPara = new NCArrayList();
                NCPara para = null;

                for (int i = 0; i < max; i++)
                {
                    // Each element must be an AD02KAKMDC; any other type throws
                    // InvalidCastException, which the catch below turns into a false result.
                    AD02DC = (AD02KAKMDC)_listKAKM[i];


                    // The same parameter list is cleared and refilled for each row in the
                    // 37-column order of the insert, skipping AD02034 as the column list does.
                    alPara.Clear();


                    para = new NCPara("AD02001", OleDbType.Numeric, 0, processNo);
                    alPara.Add(para);
                    // The line number comes from the list position, not from the row object, so
                    // rows are renumbered 1, 2, 3 and so on in list order on every save.
                    para = new NCPara("AD02002", OleDbType.Numeric, 0, i + 1);
                    alPara.Add(para);
                    para = new NCPara("AD02003", OleDbType.Numeric, 0, AD02DC.AD02003);
                    alPara.Add(para);
                    para = new NCPara("AD02004", OleDbType.Char, 4, AD02DC.AD02004, " ");
                    alPara.Add(para);
                    para = new NCPara("AD02005", OleDbType.Numeric, 0, AD02DC.AD02005);
                    alPara.Add(para);
                    para = new NCPara("AD02006", OleDbType.Numeric, 0, AD02DC.AD02006);
                    alPara.Add(para);
                    para = new NCPara("AD02007", OleDbType.Numeric, 0, AD02DC.AD02007);
                    alPara.Add(para);
                    para = new NCPara("AD02008", OleDbType.Numeric, 0, AD02DC.AD02008);
                    alPara.Add(para);
                    para = new NCPara("AD02009", OleDbType.Numeric, 0, AD02DC.AD02009);
                    alPara.Add(para);
                    para = new NCPara("AD02010", OleDbType.Numeric, 0, AD02DC.AD02010);
                    alPara.Add(para);
                    para = new NCPara("AD02011", OleDbType.Numeric, 0, AD02DC.AD02011);
                    alPara.Add(para);
                    para = new NCPara("AD02012", OleDbType.Numeric, 0, AD02DC.AD02012);
                    alPara.Add(para);
                    para = new NCPara("AD02013", OleDbType.Numeric, 0, AD02DC.AD02013);
                    alPara.Add(para);
                    para = new NCPara("AD02014", OleDbType.Numeric, 0, AD02DC.AD02014);
                    alPara.Add(para);
                    para = new NCPara("AD02015", OleDbType.Numeric, 0, AD02DC.AD02015);
                    alPara.Add(para);
                    para = new NCPara("AD02016", OleDbType.Numeric, 0, AD02DC.AD02016);
                    alPara.Add(para);
                    para = new NCPara("AD02017", OleDbType.Numeric, 0, AD02DC.AD02017);
                    alPara.Add(para);
                    para = new NCPara("AD02018", OleDbType.Numeric, 0, AD02DC.AD02018);
                    alPara.Add(para);
                    para = new NCPara("AD02019", OleDbType.Numeric, 0, AD02DC.AD02019);
                    alPara.Add(para);
                    para = new NCPara("AD02020", OleDbType.Char, 5, AD02DC.AD02020, " ");
                    alPara.Add(para);
                    para = new NCPara("AD02021", OleDbType.Char, 3, AD02DC.AD02021, " ");
                    alPara.Add(para);
                    para = new NCPara("AD02022", OleDbType.Numeric, 0, AD02DC.AD02022);
                    alPara.Add(para);
                    para = new NCPara("AD02023", OleDbType.Numeric, 0, AD02DC.AD02023);
                    alPara.Add(para);
                    para = new NCPara("AD02024", OleDbType.Numeric, 0, AD02DC.AD02024);
                    alPara.Add(para);
                    para = new NCPara("AD02025", OleDbType.Char, 3, AD02DC.AD02025, " ");
                    alPara.Add(para);
                    para = new NCPara("AD02026", OleDbType.Char, 36, AD02DC.AD02026, " ");
                    alPara.Add(para);
                    para = new NCPara("AD02027", OleDbType.Char, 3, AD02DC.AD02027, " ");
                    alPara.Add(para);
                    para = new NCPara("AD02028", OleDbType.Char, 36, AD02DC.AD02028, " ");
                    alPara.Add(para);
                    para = new NCPara("AD02029", OleDbType.Numeric, 0, AD02DC.AD02029);
                    alPara.Add(para);
                    para = new NCPara("AD02030", OleDbType.Numeric, 0, AD02DC.AD02030);
                    alPara.Add(para);
                    para = new NCPara("AD02031", OleDbType.Decimal, 0, AD02DC.AD02031);
                    alPara.Add(para);
                    para = new NCPara("AD02032", OleDbType.Numeric, 0, AD02DC.AD02032);
                    alPara.Add(para);
                    para = new NCPara("AD02033", OleDbType.Numeric, 0, AD02DC.AD02033);
                    alPara.Add(para);
                    para = new NCPara("AD02035", OleDbType.Numeric, 0, AD02DC.AD02035);
                    alPara.Add(para);
                    para = new NCPara("AD02036", OleDbType.Numeric, 0, AD02DC.AD02036);
                    alPara.Add(para);
                    para = new NCPara("AD02037", OleDbType.Numeric, 0, AD02DC.AD02037);
                    alPara.Add(para);
                    para = new NCPara("AD02038", OleDbType.Numeric, 0, AD02DC.AD02038);
                    alPara.Add(para);
                    // Stops at the first failed insert and returns false; rows inserted before it
                    // remain only in the open transaction until Register rolls it back.
                    if (DataBase.ExecSql(bufSql.ToString(), alPara, DataConnection.Connection, DataConnection.Transaction))
                    {
                        flag = true;


                    }
                    else
                    {
                        flag = false;
                        break;
                    }

                }

            }
            catch (Exception ex)
            {
                // Exceptions are logged and not rethrown, so callers see only a false result and
                // Register then rolls back in its finally block.
                flag = false;
                Log.WriteExceptionLog(ex);
            }

            return flag;
        }
    }
}
