/*
 * Runs the service methods that the screens call against a live database, then checks the returned
 * DataSets or reads the rows back with SQL. Data is built in dependency order: AddMasters first,
 * then AddSite and AddLedger, which refer to the master codes it creates. Every row made here
 * carries a marker code, and CleanupSql clears them all. Lists are filtered with DataTable.Select
 * so that rows already in the database do not affect the counts.
 */
using System;
using System.Collections;
using System.Data;
using System.Data.OleDb;
using System.Linq;
using VELMEDOR.DINServerObject;
using VELMEDOR.NCFrameWork;
using Xunit;

namespace NormeVik.Tests.Service
{
    /// <summary>
    /// 画面が呼ぶ WinServiceAPI のメンバを、スキーマを読み込んだ PostgreSQL に対して確認する。
    /// 接続先は NORMEVIK_TEST_DB (接続文字列) で変更できる。データは "SV"/"S" で始まるコード等で作り、前後に消す。
    /// </summary>
    public class ServiceTests : DbTestBase
    {
        /// <summary>
        /// Children are deleted before the rows they point to (lines before headers, site materials
        /// before sites, operator-linked rows before operators), using subqueries on the marker
        /// codes. Rows with AM44003 = 12999 are matched directly.
        /// </summary>
        protected override string[] CleanupSql => new[] {
            "DELETE FROM AD02KAKM WHERE AD02001 IN (SELECT AD01001 FROM AD01KAKH WHERE AD01005 = 'SV')",
            "DELETE FROM AD01KAKH WHERE AD01005 = 'SV'",
            "DELETE FROM AR01NYUH WHERE AR01001 = 990101",
            "DELETE FROM AM43GKYO WHERE AM43001 IN (SELECT AM05001 FROM AM05GENB WHERE AM05002 LIKE 'SV%')",
            "DELETE FROM AM10GBTT WHERE AM10001 IN (SELECT AM05001 FROM AM05GENB WHERE AM05002 LIKE 'SV%')",
            "DELETE FROM AM05GENB WHERE AM05002 LIKE 'SV%'",
            "DELETE FROM AM44TEKI WHERE AM44005 IN (SELECT AM12001 FROM AM12OPER WHERE AM12002 = 'SV') OR AM44003 = 12999",
            "DELETE FROM AM24KAIM WHERE am24003 IN (SELECT AM12001 FROM AM12OPER WHERE AM12002 = 'SV')",
            "DELETE FROM AM12OPER WHERE AM12002 = 'SV'",
            "DELETE FROM AM34KYOC WHERE AM34001 = 'SV01'",
            "DELETE FROM AM36KLBL WHERE AM36001 = 'SV01'",
            "DELETE FROM AM37KOPT WHERE AM37001 = 'SV01'",
            "DELETE FROM AM33KEIJ WHERE AM33001 = 'SV01'",
            "DELETE FROM AM13BIKO WHERE AM13002 = 'SV1'",
            "DELETE FROM AM22KAIM WHERE AM22001 LIKE 'SV%'",
            "DELETE FROM AM23BUIM WHERE AM23002 = 'S01'",
            "DELETE FROM AM30HINS WHERE AM30001 = 'S01'",
            "DELETE FROM AM31KYOD WHERE AM31001 LIKE 'SV%'",
            "DELETE FROM AM32KEIM WHERE AM32001 = 'S13'",
        };

        /// <summary>
        /// Asserts that the DataSet is not null first. The filter uses DataTable.Select syntax, and
        /// without a filter every row of the table is returned.
        /// </summary>
        private static DataRow[] Rows(DataSet ds, string table, string filter = null)
        {
            Assert.NotNull(ds);
            return filter == null ? ds.Tables[table].Select() : ds.Tables[table].Select(filter);
        }

        /// <summary>品種・材質・径・階・部位・形状のマスタ(加工帳と現場のテストが使う)</summary>
        private void AddMasters()
        {
            // The number passed with each batch is the table number in the class name (30, 31, 32,
            // 33); the shape imports below pass 333.
            Assert.True(_api.UpdateMasterTables(new[] { new AM30HINSDC { Code = "S01", Name = "在来", ShowName = "D" } }, 30, false));
            Assert.True(_api.UpdateMasterTables(new[] { new AM31KYODDC { Code = "SV295", Name = "SD295" }, new AM31KYODDC { Code = "SV345", Name = "SD345" } }, 31, false));
            Assert.True(_api.UpdateMasterTables(new[] { new AM32KEIMDC { Code = "S13", Name = "D13", Weight = 0.995m } }, 32, false));
            Assert.True(_api.UpdateMasterTable(new AM22KAIMDC { Code = "SV0001", Name = "SV1F", ShortName = "1" }));
            Assert.True(_api.UpdateMasterTable(new AM23BUIMDC { Code = "S01", Name = "SV柱", ShortName = "C" }));
            // The shape gets an array of fifteen coordinates and kind code S01; later tests read
            // back its Kind of 4.
            Assert.True(_api.UpdateMasterTables(new ArrayList { new AM33KEIJDC { Code = "SV01", Name = "L形", Kind = 4, HinsyuCD = "S01", Coordinates = new KEIJCoordinates[15] } }, 33, false));
        }

        private AM05GENBDC AddSite()
        {
            // IsNew makes this an insert. The tests rely on AM05001 being filled in afterwards,
            // because they compare it with ids read back.
            AM05GENBDC site = new AM05GENBDC { IsNew = true, AM05002 = "SV01", AM05003 = "SV現場", AM05004 = "A棟", AM05005 = "SVゼネコン", AM05012 = "SV加工", AM05016 = "SV01" };
            // Two materials for the same kind and diameter, with AM43005 set to 1 on SV295 and 0
            // on SV345; a later test swaps these values.
            site.GKyoData.Add(new AM43GKYODC { AM43002 = "S01", AM43003 = "S13", AM43004 = "SV295", AM43005 = 1 });
            site.GKyoData.Add(new AM43GKYODC { AM43002 = "S01", AM43003 = "S13", AM43004 = "SV345", AM43005 = 0 });
            Assert.True(_api.UpdateMasterTable(site));
            return site;
        }

        /// <summary>加工帳を登録する(明細: 定尺 3500 を2行、5500 を1行)</summary>
        private int AddLedger(int site, int date)
        {
            AD01KAKHDC header = new AD01KAKHDC { AD01002 = site, AD01003From = date, AD01005 = "SV", AD01007 = "SV0001", AD01008 = "S01", AD01012 = "S01", AD01014 = 10m, AD01015 = 12m, AD01020 = "Z" };
            ArrayList lines = new ArrayList();
            foreach (int len in new[] { 3500, 3500, 5500 })
            {
                // Each line stores len - 200 in AD02022 (3300 or 5300) and len in AD02029; the
                // counts and weight are the same on every line.
                lines.Add(new AD02KAKMDC { AD02004 = "SV01", AD02020 = "SV295", AD02021 = "S13", AD02022 = len - 200, AD02023 = 2, AD02029 = len, AD02030 = 2, AD02031 = 4m });
            }
            int no = 0;
            // The new header number comes back through ref no, and a positive value is required.
            Assert.True(_api.RegisterData(header, lines, ref no));
            Assert.True(no > 0);
            return no;
        }

        [Fact]
        public void Login_ListsActiveOperators_RecordsLoginAndChangesPassword()
        {
            // The user ID is mixed case, so the case-insensitive checks below compare against
            // "Sv.Login" exactly as stored.
            AM12OPERDC oper = new AM12OPERDC { IsNew = true, AM12002 = "SV", AM12003 = "abc123", AM12047 = "Sv.Login", AM12045 = 20200101, AM12046 = 20201231, AM12048 = 0 };
            Assert.True(_api.UpdateMasterTable(oper));
            // AM12048 = 1 marks this second operator as retired, so it must not appear in the
            // login list.
            Assert.True(_api.UpdateMasterTable(new AM12OPERDC { IsNew = true, AM12002 = "SV", AM12047 = "sv.retired", AM12048 = 1 }));

            // ログインの一覧: 在職のオペレータだけ。雛形 '000' は含めない
            DataSet list = _api.GetAM12OPERList2_2(new AM12OPERDC { AM12004 = 0, AM12048 = 0 });
            DataRow row = Rows(list, "AM12OPER", "AM12047 = 'Sv.Login'").Single();
            Assert.Equal(oper.AM12001, row["AM12001"]);
            Assert.Equal(20201231, row["AM12046"]);
            Assert.Empty(Rows(list, "AM12OPER", "AM12001 = '000' OR AM12047 = 'sv.retired'"));
            // ユーザーIDはログインと同じく大文字・小文字を区別せずに重複を調べる(修正時は自分を除く)
            Assert.True(_api.OPERIsExists(new AM12OPERDC { IsNew = true, AM12047 = "SV.LOGIN" }));
            // When editing, the operator's own code is excluded, so its own ID is not a duplicate.
            Assert.False(_api.OPERIsExists(new AM12OPERDC { IsNew = false, AM12001 = oper.AM12001, AM12047 = "sv.login" }));
            Assert.Equal(oper.AM12001, _api.GetAM12OPER_Info(new AM12OPERDC { AM12047 = "Sv.Login" }).Tables[0].Rows[0]["AM12001"]);

            // Stores the version, PC name and user name on the operator; the list and a direct
            // SELECT read them back.
            Assert.True(_api.UptSysDate(new AM12OPERDC { AM12001 = oper.AM12001, AM12010 = "4.0.1", AM12052 = "PC-SV", AM12053 = "user-sv" }));
            DataRow state = Rows(_api.GetAM12OPERList4(new AM12OPERDC { AM12001 = oper.AM12001 }), "AM12OPER").Single();
            Assert.Equal("PC-SV", state["AM12052"]);
            Assert.Equal("4.0.1", Scalar("SELECT AM12010 FROM AM12OPER WHERE AM12001 = ?", oper.AM12001));

            Assert.True(_api.ChangePassword(new AM12OPERDC { AM12001 = oper.AM12001, Password = "new456" }));
            Assert.Equal("new456", Rows(_api.GetAM12OPERList(new AM12OPERDC { AM12001 = oper.AM12001 }), "AM12OPER").Single()["AM12003"]);
            // 入力可能期間のチェックに使う日付はDBサーバの時刻
            Assert.Equal(Convert.ToDateTime(Scalar("SELECT LOCALTIMESTAMP")).Date, _api.GetSystemTime().Date);
        }

        [Fact]
        public void Login_UnknownOperator_NotFoundAndPasswordNotChanged()
        {
            // The unknown code "ZZZ" gives an empty table rather than a null DataSet.
            Assert.Empty(Rows(_api.GetAM12OPERList(new AM12OPERDC { AM12001 = "ZZZ" }), "AM12OPER"));
            Assert.False(_api.ChangePassword(new AM12OPERDC { AM12001 = "ZZZ", Password = "x1y2z3" }));
            Assert.False(_api.OPERIsExists(new AM12OPERDC { IsNew = true, AM12047 = "sv.nobody" }));
        }

        [Fact]
        public void Masters_ImportedSavedAndListedAsTheScreensRead()
        {
            AddMasters();
            // 取込みを繰り返すと更新になる(定尺は登録済みの行を新規にできないため更新にする)
            Assert.True(_api.UpdateMasterTables(new[] { new AM30HINSDC { Code = "S01", Name = "ネジ", Color = 255, Flg = 1, ShowName = "N" } }, 30, false));
            // Importing the same pair twice updates the stored row: the later AM44004 value 2 is
            // the one read back.
            Assert.True(_api.UpdateMasterTables(new[] { new AM44TEKIDC { AM44002 = 13000, AM44003 = 12999, AM44004 = 1 } }, 44, false));
            Assert.True(_api.UpdateMasterTables(new[] { new AM44TEKIDC { AM44002 = 13000, AM44003 = 12999, AM44004 = 2 } }, 44, false));
            DataTable hins = _api.GetAM30HINSList(new AM30HINSDC { Code = "S01" }).Tables["AM30HINS"];
            // 列の順番は CSV 出力の見出し(品種コード、品種名、絵符表示色、品種区分、絵符表示用名称)と同じ
            Assert.Equal(new object[] { "S01", "ネジ", 255, 1, "N" }, hins.Rows.Cast<DataRow>().Single().ItemArray);
            Assert.Equal(2, Rows(_api.GetAM44TEKIList(), "AM44TEKI", "AM44003 = 12999").Single()["AM44004"]);

            // 階の表示区分: 表示(0)は False。非表示にすると入力画面の選択肢から外れる
            Assert.True(_api.UpdateMasterTable(new AM22KAIMDC { Code = "SV0002", Name = "SV2F", ShortName = "2" }));
            // -1 marks the floor as hidden, so the list shows "True" for SV0002 and the selection
            // list keeps only SV0001.
            Assert.True(_api.UpdateAM22KAIM(new AM22KAIMDC { Code = "SV0002", AM22004 = -1 }));
            DataSet floors = _api.GetAM22KAIMList(null);
            Assert.Equal("False", Rows(floors, "AM22KAIM", "AM22001 = 'SV0001'").Single()["AM22004"].ToString());
            Assert.Equal("True", Rows(floors, "AM22KAIM", "AM22001 = 'SV0002'").Single()["AM22004"].ToString());
            Assert.Equal(new[] { "SV0001" }, Rows(_api.GetAM22KEIMList(new AM22KAIMDC()), "AM22KEIM", "AM22001 LIKE 'SV%'").Select(r => r["AM22001"]));

            Assert.True(_api.UpdateMasterTable(new AM13BIKODC { Kind = 3, Code = "SV1", Name = "SV曲げ注意" }));
            // The search matches part of the name, so "曲げ" finds "SV曲げ注意" among kind 3 remarks;
            // the listing called with 4 does not include it.
            Assert.Single(Rows(_api.GetAM13BIKOList(new AM13BIKODC { Kind = 3, Name = "曲げ" }), "AM13BIKO", "AM13002 = 'SV1'"));
            Assert.Empty(Rows(_api.GetAM130BIKOList(4), "AM13BIKO", "AM13002 = 'SV1'"));
            Assert.Equal("SV柱", Rows(_api.GetAM23KEIMList(new AM23BUIMDC { Kind = 1 }), "AM23BUIM", "AM23002 = 'S01'").Single()["AM23003"]);
        }

        [Fact]
        public void Masters_ImportWithAFailingRow_RolledBack()
        {
            // オプションの行に形状コードがなく登録できない: 先に登録した形状も取り込まれない
            ArrayList import = new ArrayList {
                new AM33KEIJDC { IsNew = true, Code = "SV01", Name = "L形", Coordinates = new KEIJCoordinates[15] },
                new AM37KOPTDC { AM37002 = 1, AM37003 = 2, AM37004 = 3 } };
            // The option row has no shape code, so the whole batch fails and the shape from the
            // same batch is not stored either.
            Assert.False(_api.UpdateMasterTables(import, 333, true));
            Assert.False(_api.MasterIsExists(new AM33KEIJDC { Code = "SV01" }));
        }

        [Fact]
        public void Masters_InUse_CountedAndBatchDeleteKeepsAll()
        {
            AddMasters();
            // The ledger refers to floor SV0001 and shape SV01 on all three lines; site 0 is
            // passed.
            AddLedger(0, 20250110);
            // 削除前のチェック: 使われている件数
            Assert.Equal(1, Convert.ToInt32(_api.SelDataInAD01KAKHIsExist(new AD01KAKHDC { AD01007 = "SV0001" })));
            // One header uses floor SV0001 and three lines use shape SV01, while an unused code
            // counts 0.
            Assert.Equal(3, Convert.ToInt32(_api.SelDataInAD02KAKMIsExist(new AD02KAKMDC { AD02004 = "SV01" })));
            Assert.Equal(0, Convert.ToInt32(_api.SelDataInAD01KAKHIsExist(new AD01KAKHDC { AD01008 = "S99" })));

            // 入庫のある現場は削除できない: まとめて削除すると何も削除しない
            AM05GENBDC free = AddSite();
            AM05GENBDC used = new AM05GENBDC { IsNew = true, AM05002 = "SV02", AM05003 = "SV現場2", AM05016 = "SV02" };
            Assert.True(_api.UpdateMasterTable(used));
            // A receiving row referring to the second site, inserted through Scalar, is what puts
            // that site in use.
            Scalar("INSERT INTO AR01NYUH (AR01001, AR01003) VALUES (990101, ?) RETURNING AR01001", used.AM05001);
            // One deletable site and one in-use site in the same batch: the call fails and both
            // sites stay, along with the two material rows of the first.
            Assert.False(_api.DeleteMasterTable(new ArrayList { new AM05GENBDC { AM05001 = free.AM05001 }, new AM05GENBDC { AM05001 = used.AM05001 } }));
            Assert.Equal(2L, Scalar("SELECT COUNT(*) FROM AM05GENB WHERE AM05002 LIKE 'SV%'"));
            Assert.Equal(2L, Scalar("SELECT COUNT(*) FROM AM43GKYO WHERE AM43001 = ?", free.AM05001));
            // Deleting the free site on its own succeeds and removes its material rows too.
            Assert.True(_api.DeleteMasterTable(new AM05GENBDC { AM05001 = free.AM05001 }));
            Assert.Equal(0L, Scalar("SELECT COUNT(*) FROM AM43GKYO WHERE AM43001 = ?", free.AM05001));
        }

        [Fact]
        public void Sites_FoundByCodeAndListedWithMaterials()
        {
            AddMasters();
            AM05GENBDC site = AddSite();
            AM05GENBDC probe = new AM05GENBDC { AM05002 = "SV01", AM05004 = "A棟", AM05012 = "SV加工" };
            Assert.True(_api.MasterIsExists(probe));
            Assert.Equal(site.AM05001, _api.GetAM05GENBDCId(probe));
            // An unknown site code returns id 0, not an error.
            Assert.Equal(0, _api.GetAM05GENBDCId(new AM05GENBDC { AM05002 = "SV99" }));
            Assert.Equal("SV現場", Rows(_api.GetAM05GENBDCList(new AM05GENBDC { AM05001 = site.AM05001 }), "GETAM05GENBDCLIST").Single()["AM05003"]);
            Assert.Single(Rows(_api.GetZenekonList(new AM05GENBDC()), "GETZENEKONLIST", "AM05005 = 'SVゼネコン'"));

            // AM43001 takes the site id as a string.
            AM43GKYODC key = new AM43GKYODC { AM43001 = site.AM05001.ToString(), AM43002 = "S01" };
            Assert.True(_api.GetAM43GKYOIsExit(key));
            Assert.False(_api.GetAM43GKYOIsExit(new AM43GKYODC { AM43001 = site.AM05001.ToString(), AM43002 = "S99" }));
            // 品種・径・材質の順で、名称付き。AM43COUNT は径ごとの材質数の最大(画面の材質の列数)
            DataSet ds = _api.GetAM43GKYOList(key);
            DataRow[] rows = Rows(ds, "AM43GKYO");
            Assert.Equal(new[] { "SD295", "SD345" }, rows.Select(r => r["AM31002"]));
            Assert.Equal("D13", rows[0]["AM32002"]);
            Assert.Equal("在来", rows[0]["AM30002"]);
            // S13 has two materials (SD295, SD345), so the maximum per diameter is 2.
            Assert.Equal(2L, ds.Tables["AM43COUNT"].Rows[0]["AM43001COUNT"]);

            // 規定材質の入れ替え
            Assert.True(_api.KiteiZaishituUpdateData(new ArrayList {
                new AM43GKYODC { AM43001 = key.AM43001, AM43002 = "S01", AM43003 = "S13", AM43004 = "SV295", AM43005 = 0 },
                new AM43GKYODC { AM43001 = key.AM43001, AM43002 = "S01", AM43003 = "S13", AM43004 = "SV345", AM43005 = 1 } }));
            // After the swap, SV295 reads 0 and SV345 reads 1, in the same order as before.
            Assert.Equal(new object[] { 0, 1 }, Rows(_api.GetAM43GKYO(key), "AM43GKYO").Select(r => r["AM43005"]));
        }

        [Fact]
        public void Sites_MaterialsReadByIndexAsTheCadImportDoes()
        {
            AddMasters();
            AM05GENBDC site = AddSite();
            // CAD取込(CheckCADData・PLoadCADData の GetMaterial): 品種・径の行の列0が正なら列1が材質(二重の品種は2行目)
            DataRow[] rows = Rows(_api.GetAM43GKYO(new AM43GKYODC { AM43001 = site.AM05001.ToString() }), "AM43GKYO", "AM43002 = 'S01' AND AM43003 = 'S13'");
            // Columns are read by position, not by name.
            Assert.True(new NCPublicFunction().ObjectToInt(rows[0][0]) > 0);
            Assert.Equal(new[] { "SD295", "SD345" }, rows.Select(r => r[1]));
        }

        [Fact]
        public void Ledgers_RegisteredReadListedAndDeletedByDate()
        {
            AddMasters();
            int site = AddSite().AM05001;
            // Two ledgers for the same site, dated 20250110 and 20250301, so a date range can
            // split them.
            int first = AddLedger(site, 20250110);
            int second = AddLedger(site, 20250301);

            Assert.Equal(20250110, Rows(_api.GetKakoutoData(new AD01KAKHDC { AD01001 = first }), "KAKOUTO").Single()["AD01003"]);
            // Line numbers 1, 2, 3 are assigned in the order the lines were given.
            Assert.Equal(new object[] { 1, 2, 3 }, Rows(_api.GetKakoutoMeisaiData(new AD01KAKHDC { AD01001 = first }), "KAKOUTOMEISAI").Select(r => r["AD02002"]));
            // データファイル作成: 明細ごとにヘッダと名称・形状が付く
            DataRow[] detail = Rows(_api.GetKakouDetailData(new AD01KAKHDC { AD01001 = first }), "KAKOUDETAIL");
            Assert.Equal(3, detail.Length);
            // The first detail row carries the floor, part and kind names from AddMasters and the
            // shape code with its Kind of 4.
            Assert.Equal(new object[] { "SV1F", "SV柱", "在来", "SV01", 4 }, new[] { "AM22002", "AM23003", "AM30002", "AM33001", "AM33004" }.Select(c => detail[0][c]));

            // コピー先の選択: 階名・部位名で絞り込み、表示中の加工帳は除く
            AD01KAKHDC filter = new AD01KAKHDC { AD01002 = site, AD01007 = "SV1F", AD01008 = "SV柱", AD01001 = first, Comment1 = "1" };
            DataRow copyDest = Rows(_api.GetInputDataList(filter), "INPUTDATA").Single();
            Assert.Equal(new object[] { second, "SV1F", "SV柱" }, new[] { "AD01001", "KAI", "BUI" }.Select(c => copyDest[c]));
            Assert.Single(Rows(_api.GetInputDataList(new AD01KAKHDC { AD01002 = site, ArrySearch = new ArrayList { first } }), "INPUTDATA"));

            // 搬入日の範囲の加工帳だけを明細ごと削除する
            Assert.True(_api.DeleteProgressData(new AD01KAKHDC { AD01002 = site, AD01003From = 20250201, AD01003To = 20250331 }));
            Assert.Equal(0L, Scalar("SELECT COUNT(*) FROM AD02KAKM WHERE AD02001 = ?", second));
            // The first ledger, dated 20250110, remains.
            Assert.Equal(1L, Scalar("SELECT COUNT(*) FROM AD01KAKH WHERE AD01002 = ?", site));
        }

        [Fact]
        public void Ledgers_DeletedForAllSitesWhenNoSiteIsGiven()
        {
            AddMasters();
            int site = AddSite().AM05001;
            // Two of the three dates fall in the range 19010201 to 19010331, and they are spread
            // over two site ids.
            AddLedger(site, 19010301);
            AddLedger(site + 1, 19010310);
            AddLedger(site, 19010110);
            // データ削除は現場の指定がなければ 0 を送る: 搬入日の範囲の加工帳を全現場から削除する
            Assert.True(_api.DeleteProgressData(new AD01KAKHDC { AD01002 = 0, AD01003From = 19010201, AD01003To = 19010331 }));
            // Only the 19010110 ledger is left.
            Assert.Equal(1L, Scalar("SELECT COUNT(*) FROM AD01KAKH WHERE AD01005 = 'SV'"));
        }

        [Fact]
        public void MailStatus_SentKindsAccumulate()
        {
            AddMasters();
            int no = AddLedger(0, 20250110);
            // A new ledger starts with mail status 0.
            Assert.Equal(0, _api.CheckMail(new AD01KAKHDC { AD01001 = no }));
            Assert.True(_api.UpdateSendMailStatus(new AD01KAKHDC { AD01001 = no, AD01017 = 2 }));
            Assert.True(_api.UpdateSendMailStatus(new AD01KAKHDC { AD01001 = no, AD01017 = 1, AD01032 = 20250112, AD01033 = 93000, AD01034 = "SV.datx" }));
            // After kinds 2 and 1 are sent, CheckMail returns 3; the second update also stores the
            // date, time and file name.
            Assert.Equal(3, _api.CheckMail(new AD01KAKHDC { AD01001 = no }));
            Assert.Equal("20250112 93000 SV.datx", Scalar("SELECT AD01032 || ' ' || AD01033 || ' ' || AD01034 FROM AD01KAKH WHERE AD01001 = ?", no));
        }

        [Fact]
        public void UseAmounts_SummedByDiameterStrengthAndStockLength()
        {
            AddMasters();
            ArrayList ledgers = new ArrayList { new AD01KAKHDC { AD01001 = AddLedger(0, 20250110) }, new AD01KAKHDC { AD01001 = AddLedger(0, 20250111) } };
            // Two ledgers, each with three lines from AddLedger, are totaled into one row.
            DataRow total = Rows(_api.GetUseAmount(ledgers), "WEIGHT").Single();
            Assert.Equal(new[] { 24m, 20m }, new[] { total["WEIGHT"], total["ZITUWEIGHT"] }.Select(Convert.ToDecimal));
            DataRow row = Rows(_api.GetUseAmountDetailData(ledgers), "USEAMOUNTDETAIL").Single();
            Assert.Equal(new object[] { "S13", "SV295", "D13", "SD295" }, new[] { "AD02021", "AD02020", "AM32002", "AM31002" }.Select(c => row[c]));
            // Over both ledgers, 3500 appears on four lines and 5500 on two, so each 3500 figure
            // is twice its 5500 figure; no line uses 13000, which gives 0.
            Assert.Equal(new[] { 16m, 8m, 8m, 4m, 0m }, new[] { "JR3500", "HS3500", "JR5500", "HS5500", "JR13000" }.Select(c => Convert.ToDecimal(row[c])));
        }

        [Fact]
        public void Shapes_ListedWithTheNamesOfTheirKinds()
        {
            AddMasters();
            // Two of the three kind codes are set, HinsyuCD and AM33090, both S01.
            Assert.True(_api.UpdateMasterTables(new ArrayList { new AM33KEIJDC { Code = "SV01", Name = "L形", HinsyuCD = "S01", AM33090 = "S01", Coordinates = new KEIJCoordinates[15] } }, 33, false));
            // マスタ登録の形状一覧は対象品種1～3の名称を読む
            DataRow shape = Rows(_api.GetAM33KEIJList(null), "AM33KEIJ", "AM33001 = 'SV01'").Single();
            // The name for the kind code that was not set comes back as DBNull.
            Assert.Equal(new object[] { "在来", DBNull.Value, "在来" }, new[] { "AM330060002", "AM330890002", "AM330900002" }.Select(c => shape[c]));
        }

        [Fact]
        public void Shapes_ReplacedWithTheirLengthsLabelsAndOptions()
        {
            ArrayList import = new ArrayList {
                new AM33KEIJDC { IsNew = true, Code = "SV01", Name = "L形", Coordinates = new KEIJCoordinates[15] },
                new AM34KYOCDC { AM34001 = "SV01", AM34002 = "001", AM34003 = "S13", AM34004 = 50 },
                new AM36KLBLDC { AM36001 = "SV01", AM36002 = "梁" },
                new AM37KOPTDC { AM37001 = "SV01", AM37002 = 1, AM37003 = 2, AM37004 = 3 } };
            // The first import gives the shape one length, one label and one option.
            Assert.True(_api.UpdateMasterTables(import, 333, true));
            // 置き換え: 取り込む形状の長さ・ラベル・オプションは取り込んだものだけになる
            import.RemoveRange(1, 2);
            Assert.True(_api.UpdateMasterTables(import, 333, true));
            DataSet ds = _api.GetSelectedAM33KEIJList(new[] { "SV01" });
            // The counts 1, 0, 0, 1 show that the import replaced the shape's lengths and labels
            // instead of adding to them.
            Assert.Equal(new[] { 1, 0, 0, 1 }, new[] { "AM33KEIJ", "AM34KYOC", "AM36KLBL", "AM37KOPT" }.Select(t => ds.Tables[t].Rows.Count));
            // The column layout of the shape table is checked at a fixed index.
            Assert.Equal("AM33098", ds.Tables["AM33KEIJ"].Columns[91].ColumnName);
            Assert.True(_api.MasterIsExists(new AM33KEIJDC { Code = "SV01" }));

            // 形状の登録は長さを画面の一覧で置き換える
            AM33KEIJDC shape = new AM33KEIJDC { IsNew = false, Code = "SV01", Name = "L形2", Coordinates = new KEIJCoordinates[15] };
            // The saved list replaces the lengths: only length "002" with value 70 remains, and
            // the option row keeps its value 3.
            Assert.True(_api.UpdateKeiJyouInfo(shape, new ArrayList { new AM34KYOCDC { IsNew = true, AM34001 = "SV01", AM34002 = "002", AM34003 = "S13", AM34004 = 70 } }));
            DataRow length = Rows(_api.GetAM34KYOCList(new AM34KYOCDC { AM34001 = "SV01" }), "AM34KYOC").Single();
            Assert.Equal(new object[] { "002", 70 }, new[] { "AM34002", "AM34004" }.Select(c => length[c]));
            Assert.Equal(3, Rows(_api.GetAM37KOPTList(new AM37KOPTDC { AM37001 = "SV01" }), "AM37KOPT").Single()["AM37004"]);
            // Deleting the shape also removes its option rows.
            Assert.True(_api.DeleteMasterTable(new ArrayList { new AM33KEIJDC { Code = "SV01" } }));
            Assert.Equal(0L, Scalar("SELECT COUNT(*) FROM AM37KOPT WHERE AM37001 = 'SV01'"));
        }
    }
}
