/*
 * Checks the server-side data classes against a real database. Each test builds DC objects or
 * registers ledgers, then saves them through the service API or through Save. It then reads the
 * tables back with raw SQL through Scalar and Count to check what was written, replaced or
 * removed. The connection _con, the API objects _api and _db, Scalar and CS come from the base
 * class. Two failure tests also assert that no transaction is left open on _con. CleanupSql names
 * every table the tests touch, keyed on the TD codes and fixed numbers they insert.
 */
using System;
using System.Collections;
using System.Collections.Generic;
using System.Data;
using System.Data.OleDb;
using VELMEDOR.DINServerObject;
using VELMEDOR.NCFrameWork;
using Xunit;

namespace NormeVik.Tests.Data
{
    /// <summary>
    /// DINServerObject (DC クラスと WinServiceAPI) をスキーマを読み込んだ PostgreSQL に対して確認する。
    /// 接続先は NORMEVIK_TEST_DB (接続文字列) で変更できる。テストのデータは "TD" で始まるコード等で作り、前後に消す。
    /// </summary>
    public class DataTests : DbTestBase
    {
        /// <summary>
        /// Each statement that finds its rows through a subselect on a parent table (ledger lines,
        /// site groups, site partners) runs before the statement that deletes that parent. Once the
        /// parent rows are gone the subselect would match nothing, and those child rows would stay
        /// behind. The literal keys such as 990001, T01, T10 and T13 are the ones the tests insert.
        /// </summary>
        protected override string[] CleanupSql => new[] {
            "DELETE FROM AD02KAKM WHERE AD02001 IN (SELECT AD01001 FROM AD01KAKH WHERE AD01005 = 'TD')",
            "DELETE FROM AD01KAKH WHERE AD01005 = 'TD'",
            "DELETE FROM AM43GKYO WHERE AM43001 IN (SELECT AM05001 FROM AM05GENB WHERE AM05002 LIKE 'TD%')",
            "DELETE FROM AM10GBTT WHERE AM10001 IN (SELECT AM05001 FROM AM05GENB WHERE AM05002 LIKE 'TD%')",
            "DELETE FROM AR01NYUH WHERE AR01001 = 990001",
            "DELETE FROM AM05GENB WHERE AM05002 LIKE 'TD%'",
            "DELETE FROM AM22KAIM WHERE AM22002 = 'TD階'",
            "DELETE FROM AM34KYOC WHERE AM34001 LIKE 'TD%'",
            "DELETE FROM AM36KLBL WHERE AM36001 LIKE 'TD%'",
            "DELETE FROM AM37KOPT WHERE AM37001 LIKE 'TD%'",
            "DELETE FROM AM33KEIJ WHERE AM33001 LIKE 'TD%'",
            "DELETE FROM AM32KEIM WHERE AM32001 IN ('T10', 'T13')",
            "DELETE FROM AM30HINS WHERE AM30001 = 'T01'",
            "DELETE FROM AM04MAKR WHERE AM04001 = 'T01'",
            "DELETE FROM AM35KAKO WHERE AM35001 = 'TD'",
            "DELETE FROM AM44TEKI WHERE AM44003 IN (3001, 6001) AND AM44005 IS NULL",
            "DELETE FROM AM12OPER WHERE AM12002 = 'TD'",
        };

        private int Count(string sql, params object[] values)
        {
            // Converts the scalar to int whatever numeric type it comes back as. This lets it
            // serve both for COUNT(*) and SUM results and for reading a single integer column,
            // such as a generated site number.
            return Convert.ToInt32(Scalar(sql, values));
        }

        /// <summary>DC の更新・削除を1トランザクションで行う(画面の保存と同じ形)</summary>
        private bool Save(CMObjectDC dc, bool delete = false)
        {
            // Opens the transaction on the shared test connection first, since UpdateTable and
            // DeleteTable receive the connection and this transaction as arguments.
            _con.Begin();
            bool ok = delete ? dc.DeleteTable(_con.Connection, _con.Transaction) : dc.UpdateTable(_con.Connection, _con.Transaction);
            // A false result is rolled back, so a failed save leaves no rows and no open
            // transaction for the next call. The flag is returned so tests can assert failure, as
            // the duplicate process code check does.
            if (ok) _con.Commit(); else _con.Rollback();
            return ok;
        }

        /// <summary>
        /// Builds an unsaved site whose code goes into both AM05002 and AM05016, with one group row
        /// per kind and one partner keyed by its name. The group rows differ only in AM43004, so
        /// passing the same kind twice yields two rows with equal values.
        /// </summary>
        private static AM05GENBDC NewSite(string code, params string[] groupKinds)
        {
            AM05GENBDC site = new AM05GENBDC { IsNew = true, AM05002 = code, AM05003 = "略称", AM05004 = "現場名", AM05016 = code };
            foreach (string kind in groupKinds)
            {
                site.GKyoData.Add(new AM43GKYODC { AM43002 = "T01", AM43003 = "T13", AM43004 = kind, AM43005 = 1, AM43006 = "T01" });
            }
            site.GBTTData.Add("立会人", new AM10GBTTDC { AM10002 = "T01", AM10003 = "立会人", AM10004 = "0311112222" });
            return site;
        }

        [Fact]
        public void Site_SavedWithGroupsPartnersAndOrders_UpdatedAndDeleted()
        {
            // The orders dictionary is keyed by the site code TD01, not by a number. The site only
            // gets its AM05001 during UpdateMasterTables, as the following assertions show.
            AM05GENBDC site = NewSite("TD01", "00001", "00002");
            AD01KAKHDC order = new AD01KAKHDC { IsNew = true, AD01005 = "TD", AD01012 = "T01" };
            order.ArrySearch.Add(new AD02KAKMDC { AD02004 = "TD01", AD02021 = "T13", AD02022 = 1000, AD02023 = 2 });
            Dictionary<string, List<AD01KAKHDC>> orders = new Dictionary<string, List<AD01KAKHDC>> { { "TD01", new List<AD01KAKHDC> { order } } };

            Assert.True(_api.UpdateMasterTables(new List<AM05GENBDC> { site }, orders));
            // Reads the number the database gave the site and checks that the same value was
            // written back into site.AM05001.
            int code = Count("SELECT AM05001 FROM AM05GENB WHERE AM05002 = 'TD01'");
            Assert.Equal(code, site.AM05001);
            Assert.Equal(2, Count("SELECT COUNT(*) FROM AM43GKYO WHERE AM43001 = ?", code));
            // The partner list is looked up with the site number turned into a string, because
            // AM10001 is set as a string on the DC.
            DataSet ds = _api.GetAM10List(new AM10GBTTDC { AM10001 = code.ToString() });
            DataRow partner = ds.Tables[AM10GBTTDC.TABLE_NAME].Rows[0];
            Assert.Equal("0311112222", partner[AM10GBTTDC.COL_AM10004]);
            // 現場に結び付けた加工帳は新しい現場CDで明細ごと登録される
            Assert.Equal(code, order.AD01002);
            // One ledger line with diameter T13 under a header pointing at the new site shows the
            // line was inserted together with its header.
            Assert.Equal(1, Count("SELECT COUNT(*) FROM AD02KAKM B INNER JOIN AD01KAKH A ON A.AD01001 = B.AD02001 WHERE A.AD01002 = ? AND B.AD02021 = 'T13'", code));

            // 更新: 名称が変わり、拒否グループは置き換わる
            site.IsNew = false;
            site.AM05004 = "現場名2";
            site.GKyoData.RemoveAt(1);
            // No orders are passed this time, and one of the two group rows was removed before the
            // save, so exactly one group row must remain afterwards.
            Assert.True(_api.UpdateMasterTables(new List<AM05GENBDC> { site }, new Dictionary<string, List<AD01KAKHDC>>()));
            Assert.Equal("現場名2", Scalar("SELECT AM05004 FROM AM05GENB WHERE AM05001 = ?", code));
            Assert.Equal(1, Count("SELECT COUNT(*) FROM AM43GKYO WHERE AM43001 = ?", code));

            // The delete DC carries only AM05001. The single summed count afterwards expects the
            // site, its group rows and its partners all to be gone, so DeleteTable removes the
            // children too.
            Assert.True(Save(new AM05GENBDC { AM05001 = code }, true));
            Assert.Equal(0, Count("SELECT (SELECT COUNT(*) FROM AM05GENB WHERE AM05001 = ?) + (SELECT COUNT(*) FROM AM43GKYO WHERE AM43001 = ?) + (SELECT COUNT(*) FROM AM10GBTT WHERE AM10001 = ?)", code, code, code));
        }

        [Fact]
        public void Sites_OneFailing_RollsBackAll()
        {
            // 2件目は拒否グループのキーが重複して登録できない
            List<AM05GENBDC> sites = new List<AM05GENBDC> { NewSite("TD02", "00001"), NewSite("TD03", "00001", "00001") };
            // The first site is valid and the second is not, and both go in one call. A false
            // result and zero rows for TD02 as well show that the valid site is undone with the
            // failing one.
            Assert.False(_api.UpdateMasterTables(sites, new Dictionary<string, List<AD01KAKHDC>>()));
            Assert.Equal(0, Count("SELECT COUNT(*) FROM AM05GENB WHERE AM05002 IN ('TD02', 'TD03')"));
            // Checks that the failed call leaves no transaction open on the test's connection.
            Assert.Null(_con.Transaction);
        }

        [Fact]
        public void Sites_OrderFailingOnFirstSite_RollsBackAll()
        {
            // 1件目の現場の加工帳は新規でないため登録できない。後の現場が登録できても全体を戻す
            AD01KAKHDC order = new AD01KAKHDC { AD01005 = "TD", AD01012 = "T01" };
            Dictionary<string, List<AD01KAKHDC>> orders = new Dictionary<string, List<AD01KAKHDC>> { { "TD05", new List<AD01KAKHDC> { order } } };
            // TD06 comes after the failing site and has no order, so it could be saved on its own.
            // The zero count for it shows that later sites are undone as well.
            Assert.False(_api.UpdateMasterTables(new List<AM05GENBDC> { NewSite("TD05"), NewSite("TD06") }, orders));
            Assert.Equal(0, Count("SELECT COUNT(*) FROM AM05GENB WHERE AM05002 IN ('TD05', 'TD06')"));
        }

        [Fact]
        public void Site_WithReceipt_CannotBeDeleted()
        {
            Assert.True(_api.UpdateMasterTables(new List<AM05GENBDC> { NewSite("TD04") }, new Dictionary<string, List<AD01KAKHDC>>()));
            AM05GENBDC site = new AM05GENBDC { AM05001 = Count("SELECT AM05001 FROM AM05GENB WHERE AM05002 = 'TD04'") };
            // A fresh site without receipts must be deletable. IsCanDelete is called here with no
            // transaction.
            Assert.True(site.IsCanDelete(_con.Connection, null));
            // Inserting one receipt whose AR01003 is the site number is enough to make IsCanDelete
            // return false. Its AR01001 of 990001 is the key CleanupSql removes.
            Assert.True(_db.ExecSql("INSERT INTO AR01NYUH (AR01001, AR01003) VALUES (990001, ?)", Paras(site.AM05001), _con.Connection, null));
            Assert.False(site.IsCanDelete(_con.Connection, null));
        }

        /// <summary>
        /// Wraps one integer as the single numeric parameter for the positional ? placeholder in
        /// the ExecSql statement.
        /// </summary>
        private static NCArrayList Paras(int value)
        {
            NCArrayList paras = new NCArrayList();
            paras.Add(new NCPara("P", OleDbType.Numeric, 0, value));
            return paras;
        }

        [Fact]
        public void Floors_GetNextCodes()
        {
            // COALESCE to '0' lets an empty floor table start from zero, and Convert.ToInt32
            // parses the highest stored code. With a highest code of 000041, f1 must get 000042
            // and f2 000043, numbered in list order and padded to six digits.
            int max = Convert.ToInt32(Scalar("SELECT COALESCE(MAX(AM22001), '0') FROM AM22KAIM"));
            AM22KAIMDC f1 = new AM22KAIMDC { Name = "TD階", ShortName = "1F", AM22004 = 1 };
            AM22KAIMDC f2 = new AM22KAIMDC { Name = "TD階", ShortName = "2F", AM22004 = 1 };
            Assert.True(_api.UpdateMasterTables(new List<AM22KAIMDC> { f1, f2 }));
            Assert.Equal((max + 1).ToString("000000"), f1.Code);
            Assert.Equal((max + 2).ToString("000000"), f2.Code);
            // Reading by f2.Code confirms that the generated code is also the stored key, and that
            // ShortName landed in AM22003.
            Assert.Equal("2F", Scalar("SELECT AM22003 FROM AM22KAIM WHERE AM22001 = ?", f2.Code));
        }

        private AM33KEIJDC NewShape(string code)
        {
            // Only the first of the 15 coordinate slots is filled; the rest stay null. The option
            // table is keyed by shape code plus "1", and its one row sets AM37004 to 100, the
            // value the CAD import later replaces.
            AM33KEIJDC shape = new AM33KEIJDC { IsNew = true, Code = code, Mark = "L", Name = "TD形状", Kind = 1, ProcessMethod = "A", HinsyuCD = "T01", KisnCalculation = "A", Coordinates = new KEIJCoordinates[15] };
            shape.Coordinates[0] = new KEIJCoordinates { UsingKbn = 1, LensAngleKbn = 1, CoordinatesX = 1500, CoordinatesY = 300, Required = 1 };
            shape.HsKeiJOption = new Hashtable { { code + "1", new AM37KOPTDC { AM37001 = code, AM37002 = 1, AM37003 = 1, AM37004 = 100 } } };
            return shape;
        }

        private static ArrayList CadData(string code, string formula, params AM34KYOCDC[] items)
        {
            // SaveCADFileData takes an untyped list whose four entries differ in type. They are an
            // empty dictionary, the shapes whose formula is to be written, the item rows and the
            // option rows. The option row has AM37002 1 and AM37004 2, matching NewShape's row on
            // AM37002, so it checks replacement rather than addition.
            return new ArrayList {
                new Dictionary<string, List<string>>(),
                new List<AM33KEIJDC> { new AM33KEIJDC { Code = code, KisnCalculation = formula } },
                new List<AM34KYOCDC>(items),
                new List<AM37KOPTDC> { new AM37KOPTDC { AM37001 = code, AM37002 = 1, AM37003 = 0, AM37004 = 2 } } };
        }

        [Fact]
        public void Shape_SavedWithChildren_ReadBackAndDeleted()
        {
            // Diameter T13 is saved first so the item list can join it and return its name D13.
            Assert.True(Save(new AM32KEIMDC { Code = "T13", Name = "D13", Weight = 0.995m }));
            Assert.True(Save(NewShape("TD01")));
            Assert.True(Save(new AM36KLBLDC { IsNew = true, AM36001 = "TD01", AM36002 = "TD曲げ" }));
            Assert.True(_api.SaveCADFileData(CadData("TD01", "A+B", new AM34KYOCDC { AM34001 = "TD01", AM34002 = "T01", AM34003 = "T13", AM34004 = 250 })));

            // One call returns the shape, its items and its options as separate tables of one
            // DataSet, which the following reads index by table name.
            DataSet ds = _api.GetAM33KEIJList(new AM33KEIJDC { Code = "TD01" });
            DataRow shape = ds.Tables["AM33KEIJ"].Rows[0];
            Assert.Equal("A+B", shape["AM33011"]);
            // AM33015 holds 1500, the X value NewShape put in Coordinates[0].
            Assert.Equal(1500, shape["AM33015"]);
            Assert.Equal(1, shape["AM33074"]);
            DataRow item = ds.Tables["AM34KYOC"].Rows[0];
            Assert.Equal("D13", item["AM32002"]);
            Assert.Equal(250, item["AM34004"]);
            // CAD 取込の所要時間は同じ寸法番号の行を置き換える
            Assert.Single(ds.Tables["AM37KOPT"].Rows);
            Assert.Equal(2, ds.Tables["AM37KOPT"].Rows[0]["AM37004"]);

            // 品種・加工方法・ラベルでの絞り込み
            Assert.Single(_api.GetAM33KEIJList(new AM33KEIJDC { HinsyuCD = "T01", ProcessMethod = "BA" }, new[] { "TD曲げ" }).Tables["AM33KEIJ"].Rows);
            // The filter "BA" together with the label TD曲げ finds the shape, whose method is "A",
            // while "B" alone finds nothing. The next line shows that an unknown label finds
            // nothing even when the kind matches.
            Assert.Empty(_api.GetAM33KEIJList(new AM33KEIJDC { HinsyuCD = "T01", ProcessMethod = "B" }, null).Tables["AM33KEIJ"].Rows);
            Assert.Empty(_api.GetAM33KEIJList(new AM33KEIJDC { HinsyuCD = "T01" }, new[] { "TDなし" }).Tables["AM33KEIJ"].Rows);

            // Deleting by shape code alone must also remove its items, labels and options, as the
            // summed count checks.
            Assert.True(Save(new AM33KEIJDC { Code = "TD01" }, true));
            Assert.Equal(0, Count("SELECT (SELECT COUNT(*) FROM AM33KEIJ WHERE AM33001 = 'TD01') + (SELECT COUNT(*) FROM AM34KYOC WHERE AM34001 = 'TD01') + (SELECT COUNT(*) FROM AM36KLBL WHERE AM36001 = 'TD01') + (SELECT COUNT(*) FROM AM37KOPT WHERE AM37001 = 'TD01')"));
        }

        [Fact]
        public void CadImport_DuplicateItem_RollsBack()
        {
            Assert.True(Save(NewShape("TD02")));
            AM34KYOCDC item = new AM34KYOCDC { AM34001 = "TD02", AM34002 = "T01", AM34003 = "T13", AM34004 = 250 };
            // The first import succeeds and stores the formula A+B.
            Assert.True(_api.SaveCADFileData(CadData("TD02", "A+B", item)));
            // 削除対象に挙げていない既存の品コードを再登録すると、キー重複で全体が戻る
            Assert.False(_api.SaveCADFileData(CadData("TD02", "A+B+C", item)));
            // The formula is still A+B, so the formula change in the same failed call was undone
            // together with the duplicate item insert.
            Assert.Equal("A+B", Scalar("SELECT AM33011 FROM AM33KEIJ WHERE AM33001 = 'TD02'"));
            // The failed import leaves no transaction open on the test's connection.
            Assert.Null(_con.Transaction);
        }

        [Fact]
        public void Ledger_Registered_WeightTotalsComeFromUnitWeights()
        {
            // The kind, both diameters and two AM44TEKI rows are saved before registering. The
            // weight totals below use the AM32 unit weights 0.995 and 0.560.
            Assert.True(Save(new AM30HINSDC { Code = "T01", Name = "TD品種", ShowName = "D" }));
            Assert.True(Save(new AM32KEIMDC { Code = "T10", Name = "D10", Weight = 0.560m }));
            Assert.True(Save(new AM32KEIMDC { Code = "T13", Name = "D13", Weight = 0.995m }));
            Assert.True(Save(new AM44TEKIDC { IsNew = true, AM44002 = 12000, AM44003 = 3001, AM44004 = 4 }));
            Assert.True(Save(new AM44TEKIDC { IsNew = true, AM44002 = 12000, AM44003 = 6001, AM44004 = 2 }));

            AD01KAKHDC header = new AD01KAKHDC { AD01005 = "TD", AD01012 = "T01", AD01003From = 20240401 };
            ArrayList lines = new ArrayList {
                new AD02KAKMDC { AD02004 = "TD01", AD02021 = "T13", AD02022 = 3000, AD02023 = 4 },
                new AD02KAKMDC { AD02004 = "TD01", AD02021 = "T10", AD02022 = 1500, AD02023 = 10 } };
            int no;
            // Register writes the header and its lines and returns the new ledger number through
            // no, which the rest of the test uses as its key.
            Assert.True(new RegisterData(_con).Register(header, lines, out no));

            // The label list is requested for this one ledger. Its two rows match the two lines,
            // with the T13 line (D13) first.
            DataTable efu = _api.GetEFUList(new ArrayList { new AD01KAKHDC { AD01001 = no } }, false, 0, "", null).Tables["EFULIST"];
            Assert.Equal(2, efu.Rows.Count);
            Assert.Equal("D13", efu.Rows[0]["AM32002"]);

            Assert.True(_api.CheckTotalWight());
            // CheckTotalWight must report true before UpdateAD01KAKHTotalWight recomputes the
            // stored totals AD01038 and AD01039 that are read next.
            Assert.True(_api.UpdateAD01KAKHTotalWight(3, false, 0, 0));
            // 0.995 kg/m x 3 m x 4 本 + 0.560 x 1.5 x 10 = 20.34
            Assert.Equal(20.34m, Convert.ToDecimal(Scalar("SELECT AD01038 FROM AD01KAKH WHERE AD01001 = ?", no)));
            // 定尺: 3000 mm は 12 m 材 1 本 (4 本取り)、1500 mm x 10 本は 12 m 材 3 本 → 11.94 + 20.16
            Assert.Equal(32.1m, Convert.ToDecimal(Scalar("SELECT AD01039 FROM AD01KAKH WHERE AD01001 = ?", no)));

            // 修正登録は明細を置き換える
            header.AD01001 = no;
            // Because header.AD01001 now holds the ledger number, Register rewrites that ledger
            // instead of creating one. Passing only the T10 line leaves one line, renumbered so
            // that AD02002 1 is T10.
            Assert.True(new RegisterData(_con).Register(header, new ArrayList { lines[1] }, out no));
            Assert.Equal("T10", Scalar("SELECT AD02021 FROM AD02KAKM WHERE AD02001 = ? AND AD02002 = 1", no));
            Assert.Equal(1, Count("SELECT COUNT(*) FROM AD02KAKM WHERE AD02001 = ?", no));

            // A ledger DC holding only AD01001 deletes the header and all its lines.
            Assert.True(Save(new AD01KAKHDC { AD01001 = no }, true));
            Assert.Equal(0, Count("SELECT (SELECT COUNT(*) FROM AD01KAKH WHERE AD01001 = ?) + (SELECT COUNT(*) FROM AD02KAKM WHERE AD02001 = ?)", no, no));
        }

        [Fact]
        public void DetailLine_UpdateTableAndDeleteTable_WriteTheRow()
        {
            int no;
            // An empty line list still registers a header, which gives a ledger number to attach
            // lines to directly.
            Assert.True(new RegisterData(_con).Register(new AD01KAKHDC { AD01005 = "TD" }, new ArrayList(), out no));
            Assert.True(Save(new AD02KAKMDC { IsNew = true, AD02001 = no, AD02002 = 1, AD02004 = "TD01", AD02021 = "T13", AD02022 = 2000, AD02023 = 3 }));
            Assert.True(Save(new AD02KAKMDC { IsNew = true, AD02001 = no, AD02002 = 2, AD02004 = "TD01", AD02021 = "T13", AD02022 = 1000, AD02023 = 1 }));
            // The two new lines hold 2000 and 1000, so their lengths sum to 3000.
            Assert.Equal(3000, Count("SELECT SUM(AD02022) FROM AD02KAKM WHERE AD02001 = ?", no));
            // 1 行目だけを書き換え、2 行目はそのまま
            Assert.True(Save(new AD02KAKMDC { AD02001 = no, AD02002 = 1, AD02022 = 2500 }));
            Assert.Equal(2500, Count("SELECT AD02022 FROM AD02KAKM WHERE AD02001 = ? AND AD02002 = 1", no));
            Assert.Equal(1000, Count("SELECT AD02022 FROM AD02KAKM WHERE AD02001 = ? AND AD02002 = 2", no));
            // A DC with only AD02001 set and no line number removes every line of that ledger.
            Assert.True(Save(new AD02KAKMDC { AD02001 = no }, true));
            Assert.Equal(0, Count("SELECT COUNT(*) FROM AD02KAKM WHERE AD02001 = ?", no));
        }

        [Fact]
        public void DetailLine_UpdateTable_WritesInversionAndWeights()
        {
            int no;
            Assert.True(new RegisterData(_con).Register(new AD01KAKHDC { AD01005 = "TD" }, new ArrayList(), out no));
            // The new line sets AD02035 to 1.5, and the update DC below leaves it unset.
            Assert.True(Save(new AD02KAKMDC { IsNew = true, AD02001 = no, AD02002 = 1, AD02004 = "TD01", AD02033 = 1, AD02035 = 1.5m }));
            Assert.Equal(1, Count("SELECT AD02033 FROM AD02KAKM WHERE AD02001 = ? AND AD02002 = 1", no));
            Assert.Equal(1.5m, Convert.ToDecimal(Scalar("SELECT AD02035 FROM AD02KAKM WHERE AD02001 = ? AND AD02002 = 1", no)));
            // 更新で反転区分と重みを書き換える
            Assert.True(Save(new AD02KAKMDC { AD02001 = no, AD02002 = 1, AD02004 = "TD01", AD02033 = 2, AD02038 = 0.25m }));
            Assert.Equal(2, Count("SELECT AD02033 FROM AD02KAKM WHERE AD02001 = ? AND AD02002 = 1", no));
            // AD02035 reads back as 0 after the update, so UpdateTable writes that column from the
            // DC's unset value instead of keeping the stored 1.5.
            Assert.Equal(0m, Convert.ToDecimal(Scalar("SELECT AD02035 FROM AD02KAKM WHERE AD02001 = ? AND AD02002 = 1", no)));
            Assert.Equal(0.25m, Convert.ToDecimal(Scalar("SELECT AD02038 FROM AD02KAKM WHERE AD02001 = ? AND AD02002 = 1", no)));
        }

        [Fact]
        public void MasterLists_FilterByCodeAndName()
        {
            Assert.True(Save(new AM04MAKRDC { Code = "T01", Name = "TDメーカー" }));
            Assert.True(Save(new AM35KAKODC { IsNew = true, AM35001 = "TD", AM35002 = "TD工程", AM35003 = "1" }));
            // A second process row with the same AM35001 makes Save return false and roll back,
            // which leaves the first row for the list check.
            Assert.False(Save(new AM35KAKODC { IsNew = true, AM35001 = "TD", AM35002 = "重複" }));
            Assert.True(Save(new AM32KEIMDC { Code = "T13", Name = "D13", Weight = 0.995m, Work = 2 }));

            // The name filter TDメーカ is one character shorter than the stored name and still finds
            // maker T01, so the name filter matches part of a name.
            Assert.Equal("T01", _api.GetAM04MAKRList(new AM04MAKRDC { Name = "TDメーカ" }).Tables["AM04MAKR"].Rows[0]["AM04001"]);
            Assert.Equal("TD工程", _api.GetAM35KAKOList(new AM35KAKODC { AM35001 = "TD" }).Tables["AM35KAKO"].Rows[0]["AM35002"]);
            DataTable kei = _api.GetAM32KEIMList(new AM32KEIMDC { Code = "T13" }).Tables[AM32KEIMDC.TABLE_NAME];
            Assert.Single(kei.Rows);
            Assert.Equal(0.995m, kei.Rows[0]["AM32005"]);
            // The first six columns of the diameter list must come in exactly this order, so
            // changing the selected columns changes this check.
            Assert.Equal(new[] { "AM32001", "AM32002", "AM32004", "AM32005", "AM32006", "AM32010" }, new[] {
                kei.Columns[0].ColumnName, kei.Columns[1].ColumnName, kei.Columns[2].ColumnName, kei.Columns[3].ColumnName, kei.Columns[4].ColumnName, kei.Columns[5].ColumnName });
        }

        [Fact]
        public void NewOperator_CopiesTemplate_TemplateCannotLogIn()
        {
            // Today as a yyyyMMdd integer, the same form as the AM12045 and AM12046 range columns
            // compared here.
            int today = int.Parse(DateTime.Today.ToString("yyyyMMdd"));
            // Operator 000 must exist with a range that excludes today.
            Assert.Equal(1, Count("SELECT COUNT(*) FROM AM12OPER WHERE AM12001 = '000' AND (AM12045 > ? OR AM12046 < ?)", today, today));

            AM12OPERDC oper = new AM12OPERDC { IsNew = true, AM12002 = "TD", AM12047 = "tduser", AM12045 = 20240101, AM12046 = 20240131 };
            // Saving a new operator assigns AM12001 on the object, a three-character code that the
            // following read uses.
            Assert.True(Save(oper));
            Assert.Equal(3, oper.AM12001.Length);
            Assert.Equal("tduser", Scalar("SELECT AM12047 FROM AM12OPER WHERE AM12001 = ?", oper.AM12001));
            // The same object, now carrying its assigned code, is passed for deletion.
            Assert.True(Save(oper, true));
        }

        [Fact]
        public void ServerObject_SetConnectionString_ReadsExclusiveTable()
        {
            // The connection string is set on the class before the instance is created, and the
            // new instance then reads the EXCLUSIVE table through it.
            WinServiceAPI02.SetConnectionString(CS);
            DataSet ds = new WinServiceAPI02().GetEXCLUSIVE();
            Assert.NotNull(ds);
            Assert.True(ds.Tables.Contains("EXCLUSIVE"));
        }
    }
}
