/*
 * Reads a Shift-JIS CSV of "D," data lines into DataTables, loads two kinds of XML master file
 * into object lists, picks rows from the AM30 and AM35 DataSets by three true/false flags plus the
 * strong and dm values, and runs several form-level helpers. ReadMasterXmlNode hands each
 * sub_product node to GetSubProduct, which builds the Hinshu objects of the kind that
 * GetDataRowAM30 and GetDataRowAM35 take as input. ReadCSV, ReadMasterXmlNode,
 * ReadToKakochoXmlNode and CheckTotalWight catch any exception and only log it. Their callers
 * therefore get whatever was built before the failure, or an empty result, and never an exception.
 */
using C1.Win.C1FlexGrid;
using VELMEDOR.NCFrameWork;
using System;
using System.Collections.Generic;
using System.Data;
using System.IO;
using System.Linq;
using System.Text;
using System.Windows.Forms;
using System.Xml;

namespace VELMEDOR.NormeVik
{
    public partial class MDIParentForDat : BaseForm
    {
        /// <summary>
        /// CS2016032201 IROP CSV取込対応
        /// CSVファイルを読む</summary>
        /// <param name="filePath">ファイル名</param>
        /// <param name="count">取り込み件数</param>
        ///<param name="outTable">読み込んだDataTableを出力する</param>
        /// <returns>読み込んだDataTable</returns>
        public DataTable ReadCSV(string filePath, out int count, out DataTable outTable)
        {
            // Counts accepted "D," data lines, one per line, however many rows a floor range later
            // expands that line into. Returned through count even when reading fails partway.
            int iTor_Number = 0;
            // dt holds the raw, ungrouped rows and is returned through outTable. ret holds the
            // grouped result and stays an empty table if anything throws.
            DataTable dt = new DataTable();
            DataTable ret = new DataTable();
            try
            {
                // The stream and reader are closed only on the normal path. If an exception is
                // thrown while reading, control jumps to the catch and they are not closed here.
                System.IO.FileStream fs = new System.IO.FileStream(filePath, System.IO.FileMode.Open, System.IO.FileAccess.Read);
                StreamReader sr = new StreamReader(fs, Encoding.GetEncoding("shift-jis"));
                string buffer = "";
                string[] path = null;
                string[] columnArr = null;
                int columnCount = 0;
                // Line counter: the header is taken from the line where this is 1, the second
                // physical line. The first line is never used, and "D," lines before the header
                // are ignored because columnArr is still null then.
                int iFirstRow = 0;
                while ((buffer = sr.ReadLine()) != null)
                {
                    // Each header field becomes a column name; DataColumn created by name defaults
                    // to string type. The grouping step below reads columns such as "I",
                    // "ProductCode" and "WeightNet" by name, so the header must contain every one
                    // of them.
                    if (columnArr == null && iFirstRow == 1)
                    {
                        columnArr = buffer.Split(',');
                        columnCount = columnArr.Length;
                        for (int i = 0; i < columnCount; i++)
                        {
                            DataColumn dc = new DataColumn(columnArr[i]);
                            dt.Columns.Add(dc);
                        }
                    }
                    else if (buffer.IndexOf("D,") == 0 && columnArr != null)
                    {
                        // Fields are split on plain commas, with no handling of quotes. Every
                        // later index j < columnCount assumes the data line has at least as many
                        // fields as the header, and a shorter line throws and ends the whole read.
                        path = buffer.Split(',');
                        // When both field 2 and field 3 are non-blank, the line is a floor range
                        // and is expanded into one row per floor. Otherwise it is copied as a
                        // single row.
                        if (path[2].Trim() != "" && path[3].Trim() != "")
                        {
                            // A leading "B" is turned into a minus sign so basement floors parse
                            // as negatives. For example, "B2" gives -2 and "3" gives 3, and text
                            // that is not an integer after this swap throws.
                            int StartFlor = Convert.ToInt32(path[2].Replace("B", "-"));
                            int EndFlor = Convert.ToInt32(path[3].Replace("B", "-"));
                            // Floor 0 is skipped, so "B2" to "3" walks -2, -1, 1, 2, 3 and yields
                            // five rows. If the start is above the end, no rows are added, though
                            // the line is still counted.
                            for (int i = StartFlor; i <= EndFlor; i++)
                            {
                                if (i != 0)
                                {
                                    DataRow dr = dt.NewRow();
                                    for (int j = 0; j < columnCount; j++)
                                    {
                                        // In each expanded row, column 2 is given StartFlor
                                        // converted back to "B" notation, for example -2 becomes
                                        // "B2", and column 3 is blanked. The other columns are
                                        // copied trimmed from the line.
                                        if (j == 2)
                                        {
                                            dr[j] = StartFlor.ToString().Trim().Replace("-", "B");
                                        }
                                        else if (j == 3)
                                        {
                                            dr[j] = "";
                                        }
                                        else
                                        {
                                            dr[j] = path[j].Trim();
                                        }

                                    }
                                    dt.Rows.Add(dr);
                                }
                            }
                        }
                        else
                        {
                            // Single-row case, used when either floor field is blank.
                            DataRow dr = dt.NewRow();
                            for (int j = 0; j < columnCount; j++)
                            {
                                // Columns 6 and 7 are normalized through double when non-blank, so
                                // "1.50" is stored as "1.5". Non-numeric text throws, and blank
                                // values stay blank. The floor-range branch above copies these
                                // columns without this step.
                                if (j == 6 || j == 7) //factor,factor2
                                {
                                    dr[j] = path[j].Trim() != "" ? Convert.ToDouble(path[j].Trim()).ToString() : path[j].Trim();
                                }
                                else
                                {
                                    dr[j] = path[j].Trim();
                                }

                            }
                            dt.Rows.Add(dr);
                        }

                        // Incremented once per accepted data line in either branch, after its rows
                        // are added.
                        iTor_Number++;
                    }
                    // Counts every line, including non-"D," lines and lines read before the
                    // header, so the header test above only ever matches the second line.
                    iFirstRow++;
                }
                // Both the reader and the underlying FileStream are closed. This runs only when
                // the loop finishes without an exception.
                sr.Close();
                fs.Close();

                // Groups the raw rows on every descriptive column and emits one row per distinct
                // combination. Rows that differ only in the weight and count columns are therefore
                // merged. Because all columns are strings, key comparison is ordinal text
                // equality, so "1.5" and "1.50" in an ungrouped column stay separate groups.
                ret = dt.AsEnumerable().GroupBy(r => new
                {
                    I = r["I"],

                    ProductCode = r["ProductCode"],

                    StartFlor = r["StartFlor"],

                    EndFlor = r["EndFlor"],

                    ObjectName = r["ObjectName"],

                    StrongName = r["StrongName"],

                    Dm = r["Dm"],

                    Dm2 = r["Dm2"],

                    Action = r["Action"],

                    X = r["X"],

                    Y = r["Y"],

                    Length = r["Length"],

                    Count = r["Count"],

                    MultiCount = r["MultiCount"],

                    Control = r["Control"],

                    MarkCategory = r["MarkCategory"],

                    HatarakiArray = r["HatarakiArray"],

                    FormNum = r["FormNum"],

                    Remarks1 = r["Remarks1"],

                    Remarks2 = r["Remarks2"],

                    Remarks3 = r["Remarks3"],

                    TeishakuLength = r["TeishakuLength"]
                }).Select(g =>
                {
                    // The new row comes from dt's schema but is not added to dt. CopyToDataTable
                    // copies the rows into a new table, so dt keeps only the raw rows.
                    DataRow dr = dt.NewRow();
                    dr["I"] = g.Key.I;
                    dr["ProductCode"] = g.Key.ProductCode;
                    dr["StartFlor"] = g.Key.StartFlor;
                    dr["EndFlor"] = g.Key.EndFlor;
                    dr["ObjectName"] = g.Key.ObjectName;
                    dr["StrongName"] = g.Key.StrongName;
                    dr["Dm"] = g.Key.Dm;
                    dr["Dm2"] = g.Key.Dm2;
                    dr["Action"] = g.Key.Action;
                    dr["X"] = g.Key.X;
                    dr["Y"] = g.Key.Y;
                    dr["Length"] = g.Key.Length;
                    dr["Count"] = g.Key.Count;
                    dr["MultiCount"] = g.Key.MultiCount;
                    dr["Control"] = g.Key.Control;
                    dr["MarkCategory"] = g.Key.MarkCategory;
                    dr["HatarakiArray"] = g.Key.HatarakiArray;
                    dr["FormNum"] = g.Key.FormNum;
                    dr["Remarks1"] = g.Key.Remarks1;
                    dr["Remarks2"] = g.Key.Remarks2;
                    dr["Remarks3"] = g.Key.Remarks3;
                    dr["TeishakuLength"] = g.Key.TeishakuLength;
                    dr["Count"] = g.Sum(r => Convert.ToDouble(r["Count"]));
                    dr["WeightNet"] = g.Sum(r => Convert.ToDouble(r["WeightNet"]));
                    dr["WeightLoss"] = g.Sum(r => Convert.ToDouble(r["WeightLoss"]));
                    dr["Count_Loss"] = g.Sum(r => Convert.ToDouble(r["Count_Loss"]));
                    dr["TeishakuCount_Net"] = g.Sum(r => Convert.ToDouble(r["TeishakuCount_Net"]));
                    dr["TeishakuCount_Loss"] = g.Sum(r => Convert.ToDouble(r["TeishakuCount_Loss"]));
                    dr["TeishakuTakeCount"] = g.Sum(r => Convert.ToDouble(r["TeishakuTakeCount"]));
                    return dr;
                }).CopyToDataTable(); 
            }
            catch (Exception ex)
            {
                // Any failure, such as an unreadable file, a missing named column, a short data
                // line or no data rows at all (CopyToDataTable throws on an empty sequence), is
                // only logged. ret then stays an empty table.
                BaseForm.Log.WriteExceptionLog(ex);
            }
            // These are assigned after the catch, so on failure the caller still gets the count
            // and the raw rows built up to the failing line.
            count = iTor_Number;
            outTable = dt;
            return ret;
        }

        /// <summary>
        /// IROP参照のマスタファイル読み込み
        /// </summary>
        /// <param name="filename">マスタファイル名</param>
        /// <returns>Common</returns>
        public Common ReadMasterXmlNode(string filename)
        {
            // Returned even on failure, filled only as far as reading got. Lists that were never
            // reached keep whatever defaults Common gives them.
            Common CommonRet = new Common();
            try
            {
                #region irop
                XmlDocument _doc = new XmlDocument();
                _doc.Load(filename);
                XmlNode root = _doc.SelectSingleNode("root");
                if (root != null)
                {
                    XmlNode common = root.SelectSingleNode("common");
                    if (common != null)
                    {
                        // SelectSingleNode returns null for a missing child, so any absent element
                        // here makes .InnerText throw. The method then ends in the catch, and the
                        // sections after this point are not read. These common values are stored
                        // without trimming, unlike the table sections below.
                        CommonRet.ProductCode = common.SelectSingleNode("ProductCode").InnerText;
                        CommonRet.ProductName = common.SelectSingleNode("ProductName").InnerText;
                        CommonRet.GeneconName = common.SelectSingleNode("GeneconName").InnerText;
                        CommonRet.SubconName = common.SelectSingleNode("SubconName").InnerText;
                        CommonRet.Version = common.SelectSingleNode("Version").InnerText;
                        CommonRet.Date = common.SelectSingleNode("Date").InnerText;
                        CommonRet.Comment = common.SelectSingleNode("Comment").InnerText;
                        CommonRet.SubTotalViewAtCover = common.SelectSingleNode("SubTotalViewAtCover").InnerText;

                        List<Sub_product> sub_ProductList = new List<Sub_product>();
                        XmlNode group = common.SelectSingleNode("group");
                        if (group != null)
                        {
                            // The XPath starts with "//", which selects every sub_product element
                            // in the whole document, not just those under this group node. The
                            // group node only has to exist for this step to run.
                            XmlNodeList sub_product = group.SelectNodes("//sub_product");
                            if (sub_product.Count > 0)
                            {
                                for (int i = 0; i < sub_product.Count; i++)
                                {
                                    // Each sub_product's group name comes from the name child of
                                    // its own parent element, so sub_products under different
                                    // groups are tagged with different names.
                                    string groupName = ((XmlElement)sub_product[i].ParentNode).SelectSingleNode("name").InnerText.Trim();
                                    GetSubProduct(groupName, sub_product[i], sub_ProductList);
                                }
                            }
                        }
                        // Set whenever common exists, even if it ends up empty because group was
                        // missing or had no sub_product.
                        CommonRet.Sub_productList = sub_ProductList;
                    }

                    XmlNode enableStrongTable = root.SelectSingleNode("EnableStrongTable");
                    if (enableStrongTable != null)
                    {
                        List<StrongTable> enableStrongs = new List<StrongTable>();
                        XmlNodeList enableStrong = enableStrongTable.SelectNodes("EnableStrong");
                        if (enableStrong.Count > 0)
                        {
                            for (int i = 0; i < enableStrong.Count; i++)
                            {
                                StrongTable enableStrongTmp = new StrongTable();
                                enableStrongTmp.Strong = enableStrong[i].SelectSingleNode("Strong").InnerText.Trim();
                                enableStrongTmp.Dm = enableStrong[i].SelectSingleNode("Dm").InnerText.Trim();
                                enableStrongTmp.Enable = enableStrong[i].SelectSingleNode("enable").InnerText.Trim();
                                enableStrongs.Add(enableStrongTmp);
                            }
                            // StrongTableList is set only when at least one EnableStrong entry
                            // exists. An empty EnableStrongTable leaves the property as it was.
                            CommonRet.StrongTableList = enableStrongs;
                        }
                    }

                    XmlNode kindTable = root.SelectSingleNode("KindTable");
                    if (kindTable != null)
                    {
                        List<KindTable> kindTables = new List<KindTable>();
                        XmlNodeList Kind = kindTable.SelectNodes("Kind");
                        if (Kind.Count > 0)
                        {
                            for (int i = 0; i < Kind.Count; i++)
                            {
                                KindTable kindTmp = new KindTable();
                                // Reads the value attribute of Strong before its text. A Strong
                                // element without that attribute throws here and stops all further
                                // reading.
                                kindTmp.StrongValue = Kind[i].SelectSingleNode("Strong").Attributes["value"].Value;
                                kindTmp.Strong = Kind[i].SelectSingleNode("Strong").InnerText.Trim();
                                kindTmp.StrongName = Kind[i].SelectSingleNode("StrongName").InnerText.Trim();
                                kindTmp.Name = Kind[i].SelectSingleNode("Name").InnerText.Trim();
                                kindTables.Add(kindTmp);
                            }
                            // Like the table above, this is assigned only when there is at least
                            // one entry.
                            CommonRet.KindTableList = kindTables;
                        }
                    }

                    XmlNode objectTable = root.SelectSingleNode("ObjectTable");
                    if (objectTable != null)
                    {
                        List<ObjectTable> objectTables = new List<ObjectTable>();
                        XmlNodeList data = objectTable.SelectNodes("data");
                        if (data.Count > 0)
                        {
                            for (int i = 0; i < data.Count; i++)
                            {
                                ObjectTable objectTmp = new ObjectTable();
                                objectTmp.ObjectName = data[i].SelectSingleNode("ObjectName").InnerText.Trim();
                                objectTmp.Name = data[i].SelectSingleNode("Name").InnerText.Trim();
                                objectTmp.ViewShift = data[i].SelectSingleNode("ViewShift").InnerText.Trim();
                                objectTables.Add(objectTmp);
                            }
                            CommonRet.ObjectTableList = objectTables;
                        }
                    }

                    XmlNode florTable = root.SelectSingleNode("FlorTable");
                    if (florTable != null)
                    {
                        // The seven scalar floor settings must all be present. Any missing one
                        // throws before the data list is read.
                        FlorTable florData = new FlorTable();
                        florData.UpperFlor = florTable.SelectSingleNode("UpperFlor").InnerText.Trim();
                        florData.UnderFlor = florTable.SelectSingleNode("UnderFlor").InnerText.Trim();
                        florData.UpperMiddleFlor = florTable.SelectSingleNode("UpperMiddleFlor").InnerText.Trim();
                        florData.UnderMiddleFlor = florTable.SelectSingleNode("UnderMiddleFlor").InnerText.Trim();
                        florData.Flor = florTable.SelectSingleNode("Flor").InnerText.Trim();
                        florData.Foundation = florTable.SelectSingleNode("Foundation").InnerText.Trim();
                        florData.Chikakai = florTable.SelectSingleNode("Chikakai").InnerText.Trim();
                        List<VELMEDOR.NormeVik.Data> dataFlor = new List<VELMEDOR.NormeVik.Data>();
                        XmlNodeList data = florTable.SelectNodes("data");
                        if (data.Count > 0)
                        {
                            for (int i = 0; i < data.Count; i++)
                            {
                                VELMEDOR.NormeVik.Data florDataSub = new VELMEDOR.NormeVik.Data();
                                florDataSub.SumFlor = data[i].SelectSingleNode("SumFlor").InnerText.Trim();
                                florDataSub.Name = data[i].SelectSingleNode("Name").InnerText.Trim();
                                florDataSub.MFlor = data[i].SelectSingleNode("MFlor").InnerText.Trim();
                                florDataSub.NameHold = data[i].SelectSingleNode("NameHold").InnerText.Trim();
                                dataFlor.Add(florDataSub);
                            }
                            florData.Datas = dataFlor;
                            // FlorTable is attached to the result only when at least one data
                            // entry exists. Without entries, the floor settings read just above
                            // are discarded.
                            CommonRet.FlorTable = florData;
                        }
                    }
                }
                #endregion
            }
            catch (Exception ex)
            {
                BaseForm.Log.WriteExceptionLog(ex);
            }
            return CommonRet;
        }

        /// <summary>
        /// kakochoXMLのファイル読む関数
        /// </summary>
        /// <param name="filename">string</param>
        /// <returns>List<Group></returns>
        public List<Group> ReadToKakochoXmlNode(string filename)
        {
            // Returned even on failure. It holds the groups read before the failing one.
            List<Group> groupRet = new List<Group>();
            try
            {
                XmlDocument _doc = new XmlDocument();
                _doc.Load(filename);
                XmlNode root;
                root = _doc.SelectSingleNode("root");
                if (root != null)
                {
                    XmlNodeList groups = root.SelectNodes("Group");
                    if (groups.Count > 0)
                    {
                        for (int i = 0; i < groups.Count; i++)
                        {
                            Group group = new Group();
                            // symbol and name are required for each Group. A missing one throws,
                            // so that group and all later ones are dropped.
                            group.symbol = groups[i].SelectSingleNode("symbol").InnerText.Trim();
                            group.name = groups[i].SelectSingleNode("name").InnerText.Trim();
                            XmlNodeList objects = groups[i].SelectNodes("object");
                            if (objects.Count > 0)
                            {
                                List<string> objectNameList = new List<string>();
                                for (int j = 0; j < objects.Count; j++)
                                {
                                    objectNameList.Add(objects[j].InnerText.Trim());
                                }
                                // objectNameList is assigned only when the group has object
                                // children. Otherwise it keeps the Group's default, which callers
                                // must allow for.
                                group.objectNameList = objectNameList;
                            }
                            groupRet.Add(group);
                        }
                    }
                }
            }
            catch (Exception ex)
            {
                BaseForm.Log.WriteExceptionLog(ex);
            }
            // Groups keep their document order.
            return groupRet;
        }
        /// <summary>
        /// IROP 機能追加 
        /// サブ製品情報リストを取得します。
        /// </summary>
        /// <param name="groupName"></param>
        /// <param name="item"></param>
        /// <param name="sub_ProductsList"></param>
        private void GetSubProduct(string groupName, XmlNode item, List<Sub_product> sub_ProductsList)
        {
            // Appends one entry to the caller's list instead of returning it, so ReadMasterXmlNode
            // collects all sub_products into a single list across groups.
            Sub_product sub_ProductTmp = new Sub_product();
            sub_ProductTmp.groupName = groupName;
            // code and name are stored untrimmed. A missing code or name element throws, and the
            // exception reaches ReadMasterXmlNode's catch.
            sub_ProductTmp.code = item.SelectSingleNode("code").InnerText;
            sub_ProductTmp.name = item.SelectSingleNode("name").InnerText;
            XmlNode HitTensileTable = item.SelectSingleNode("Hinshu");
            // Hinshu is optional. Without it the entry's Hinshu stays unset, so such an entry must
            // not be passed on to GetDataRowAM30 or GetDataRowAM35, which read its three fields.
            if (HitTensileTable != null)
            {
                Hinshu hitTensileDataTmp = new Hinshu();
                hitTensileDataTmp.neji = HitTensileTable.SelectSingleNode("neji").InnerText;
                hitTensileDataTmp.koukyoudo = HitTensileTable.SelectSingleNode("koukyoudo").InnerText;
                hitTensileDataTmp.yousetsu = HitTensileTable.SelectSingleNode("yousetsu").InnerText;
                sub_ProductTmp.Hinshu = hitTensileDataTmp;
            }
            sub_ProductsList.Add(sub_ProductTmp);
        }
        /// <summary>
        /// AM30からDataRowを選択します。
        /// </summary>
        /// <param name="Hinshu"></param>
        /// <param name="dataSet_AM30"></param>
        /// <param name="strong"></param>
        /// <param name="dm"></param>
        /// <returns></returns>
        private DataRow[] GetDataRowAM30(Hinshu Hinshu, DataSet dataSet_AM30, string strong, string dm)
        {
            // Stays null when any of the three flags is text other than "true" or "false" in any
            // letter case. Callers must handle a null result as well as an empty array.
            DataRow[] rows = null;
            // Each flag is compared case-insensitively to the framework's "False"/"True" strings,
            // giving eight combinations, each handled below. When all three are false, the rows
            // whose AM30002 is '在来' are chosen.
            if (Hinshu.neji.ToLower() == Boolean.FalseString.ToLower() &&
                Hinshu.koukyoudo.ToLower() == Boolean.FalseString.ToLower() &&
                Hinshu.yousetsu.ToLower() == Boolean.FalseString.ToLower())
            {
                rows = dataSet_AM30.Tables[0].Select("AM30002='在来'");
            }
            else if (Hinshu.neji.ToLower() == Boolean.FalseString.ToLower() &&
                    Hinshu.koukyoudo.ToLower() == Boolean.FalseString.ToLower() &&
                    Hinshu.yousetsu.ToLower() == Boolean.TrueString.ToLower())
            {
                // Only the combination of neji false, koukyoudo false and yousetsu true also
                // depends on strong and dm. For strong "685", dm "10", "13" or "16" selects '高強度';
                // any other dm is parsed as an integer, so values of 19 or more select 'ネジ' and
                // lower ones '在来'. For example, dm "22" gives 'ネジ' and dm "12" gives '在来'. A
                // non-numeric dm that reaches the parse throws.
                if (strong == "685")
                {
                    if (dm == "10" || dm == "13" || dm == "16")
                    {
                        rows = dataSet_AM30.Tables[0].Select("AM30002='高強度'");
                    }
                    else if (Convert.ToInt32(dm) >= 19)
                    {
                        rows = dataSet_AM30.Tables[0].Select("AM30002='ネジ'");
                    }
                    else
                    {
                        rows = dataSet_AM30.Tables[0].Select("AM30002='在来'");
                    }
                }
                else if (strong == "785" || strong == "1275")
                {
                    // Strong "785" or "1275" selects '高強度' whatever dm is. Any other strong falls
                    // back to '在来'.
                    rows = dataSet_AM30.Tables[0].Select("AM30002='高強度'");
                }
                else
                {
                    rows = dataSet_AM30.Tables[0].Select("AM30002='在来'");
                }
            }
            else if (Hinshu.neji.ToLower() == Boolean.FalseString.ToLower() &&
                    Hinshu.koukyoudo.ToLower() == Boolean.TrueString.ToLower() &&
                    Hinshu.yousetsu.ToLower() == Boolean.FalseString.ToLower())
            {
                // koukyoudo true with neji false gives '高強度' whatever yousetsu is.
                rows = dataSet_AM30.Tables[0].Select("AM30002='高強度'");
            }
            else if (Hinshu.neji.ToLower() == Boolean.FalseString.ToLower() &&
                    Hinshu.koukyoudo.ToLower() == Boolean.TrueString.ToLower() &&
                    Hinshu.yousetsu.ToLower() == Boolean.TrueString.ToLower())
            {
                rows = dataSet_AM30.Tables[0].Select("AM30002='高強度'");
            }
            else if (Hinshu.neji.ToLower() == Boolean.TrueString.ToLower() &&
                    Hinshu.koukyoudo.ToLower() == Boolean.FalseString.ToLower() &&
                    Hinshu.yousetsu.ToLower() == Boolean.FalseString.ToLower())
            {
                // Every combination with neji true, the four branches from here on, selects 'ネジ'.
                rows = dataSet_AM30.Tables[0].Select("AM30002='ネジ'");
            }
            else if (Hinshu.neji.ToLower() == Boolean.TrueString.ToLower() &&
                    Hinshu.koukyoudo.ToLower() == Boolean.FalseString.ToLower() &&
                    Hinshu.yousetsu.ToLower() == Boolean.TrueString.ToLower())
            {
                rows = dataSet_AM30.Tables[0].Select("AM30002='ネジ'");
            }
            else if (Hinshu.neji.ToLower() == Boolean.TrueString.ToLower() &&
                    Hinshu.koukyoudo.ToLower() == Boolean.TrueString.ToLower() &&
                    Hinshu.yousetsu.ToLower() == Boolean.FalseString.ToLower())
            {
                rows = dataSet_AM30.Tables[0].Select("AM30002='ネジ'");
            }
            else if (Hinshu.neji.ToLower() == Boolean.TrueString.ToLower() &&
                    Hinshu.koukyoudo.ToLower() == Boolean.TrueString.ToLower() &&
                    Hinshu.yousetsu.ToLower() == Boolean.TrueString.ToLower())
            {
                rows = dataSet_AM30.Tables[0].Select("AM30002='ネジ'");
            }
            return rows;
        }
        /// <summary>
        /// AM35からDataRowを選択します。
        /// </summary>
        /// <param name="Hinshu"></param>
        /// <param name="dataSet_AM35"></param>
        /// <param name="strong"></param>
        /// <param name="dm"></param>
        /// <returns></returns>
        private DataRow[] GetDataRowAM35(Hinshu Hinshu, DataSet dataSet_AM35, string strong, string dm)
        {
            DataRow[] rows = null;
            if (Hinshu.neji.ToLower() == Boolean.FalseString.ToLower() &&
                Hinshu.koukyoudo.ToLower() == Boolean.FalseString.ToLower() &&
                Hinshu.yousetsu.ToLower() == Boolean.FalseString.ToLower())
            {
                // Follows the same eight-way flag check as GetDataRowAM30 but filters on AM35002.
                // When all three flags are false, '在来・精密' is chosen.
                rows = dataSet_AM35.Tables[0].Select("AM35002='在来・精密'");
            }
            else if (Hinshu.neji.ToLower() == Boolean.FalseString.ToLower() &&
                    Hinshu.koukyoudo.ToLower() == Boolean.FalseString.ToLower() &&
                    Hinshu.yousetsu.ToLower() == Boolean.TrueString.ToLower())
            {
                // Short-circuit evaluation parses dm only when strong is "685". So strong "685"
                // with dm "19" gives '在来・精密', dm "16" or any other strong gives '溶接', and a
                // non-numeric dm throws only in the "685" case.
                if (strong == "685" && Convert.ToInt32(dm) >= 19)
                {
                    rows = dataSet_AM35.Tables[0].Select("AM35002='在来・精密'");
                }
                else
                {
                    rows = dataSet_AM35.Tables[0].Select("AM35002='溶接'");
                }
            }
            else if (Hinshu.neji.ToLower() == Boolean.FalseString.ToLower() &&
                    Hinshu.koukyoudo.ToLower() == Boolean.TrueString.ToLower() &&
                    Hinshu.yousetsu.ToLower() == Boolean.FalseString.ToLower())
            {
                // koukyoudo true with the other two false gives the plain '在来' value, distinct
                // from '在来・精密'.
                rows = dataSet_AM35.Tables[0].Select("AM35002='在来'");
            }
            else if (Hinshu.neji.ToLower() == Boolean.FalseString.ToLower() &&
                    Hinshu.koukyoudo.ToLower() == Boolean.TrueString.ToLower() &&
                    Hinshu.yousetsu.ToLower() == Boolean.TrueString.ToLower())
            {
                // Whenever yousetsu is true, '溶接' is chosen, except in the one "685" case above.
                rows = dataSet_AM35.Tables[0].Select("AM35002='溶接'");
            }
            else if (Hinshu.neji.ToLower() == Boolean.TrueString.ToLower() &&
                    Hinshu.koukyoudo.ToLower() == Boolean.FalseString.ToLower() &&
                    Hinshu.yousetsu.ToLower() == Boolean.FalseString.ToLower())
            {
                // neji true with yousetsu false gives '在来・精密' whatever koukyoudo is.
                rows = dataSet_AM35.Tables[0].Select("AM35002='在来・精密'");
            }
            else if (Hinshu.neji.ToLower() == Boolean.TrueString.ToLower() &&
                    Hinshu.koukyoudo.ToLower() == Boolean.FalseString.ToLower() &&
                    Hinshu.yousetsu.ToLower() == Boolean.TrueString.ToLower())
            {
                rows = dataSet_AM35.Tables[0].Select("AM35002='溶接'");
            }
            else if (Hinshu.neji.ToLower() == Boolean.TrueString.ToLower() &&
                    Hinshu.koukyoudo.ToLower() == Boolean.TrueString.ToLower() &&
                    Hinshu.yousetsu.ToLower() == Boolean.FalseString.ToLower())
            {
                rows = dataSet_AM35.Tables[0].Select("AM35002='在来・精密'");
            }
            else if (Hinshu.neji.ToLower() == Boolean.TrueString.ToLower() &&
                    Hinshu.koukyoudo.ToLower() == Boolean.TrueString.ToLower() &&
                    Hinshu.yousetsu.ToLower() == Boolean.TrueString.ToLower())
            {
                rows = dataSet_AM35.Tables[0].Select("AM35002='溶接'");
            }
            // Stays null for flag text outside true/false, as in GetDataRowAM30.
            return rows;
        }
        /// <summary>
        /// irop 総切数計算して、データベースに対して更新する
        /// </summary>
        private void CheckTotalWight()
        {
            try
            {
                // The service call decides whether a recalculation is needed. When it returns
                // false, nothing is shown or changed.
                if (ServiceApi.CheckTotalWight())
                {
                    ErrMsg = new ErrorMessage("CM00460");
                    // The confirmation has No (Button2) as its default button, so the update runs
                    // only on an explicit Yes.
                    if (DialogResult.Yes == MessageBox.Show(ErrMsg.ErrorMsg, MSG_CAPTION, MessageBoxButtons.YesNo, MessageBoxIcon.Question, MessageBoxDefaultButton.Button2))
                    {
                        // All settings are read before the worker starts, so the background
                        // delegate only captures plain values.
                        int digitnumber = PFunc.ObjectToInt(PFunc.GetSettingValue(Config.AppSettings.Settings, "WeightPrecision"));
                        bool weightRound = false;
                        // WeightRound counts as on when the setting is missing, because "1" is
                        // passed as the fallback. Any other value turns rounding off.
                        if (PFunc.GetSettingValue(Config.AppSettings.Settings, "WeightRound", "1") == "1")
                        {
                            weightRound = true;
                        }
                        int standardLengthOption = PFunc.ObjectToInt(PFunc.GetSettingValue(Config.AppSettings.Settings, "StandardLengthOption"));
                        int minStandardLength = PFunc.ObjectToInt(PFunc.GetSettingValue(Config.AppSettings.Settings, "MinStandardLength"));
                        // The update runs inside a modal progress window. ShowDialog blocks until
                        // the delegate finishes, and the using block disposes the window
                        // afterwards.
                        using (PProgressWnd3 waitWindow = new PProgressWnd3(new DoWorkDelegate3(delegate (object[] obj)
                       {
                           return ServiceApi.UpdateAD01KAKHTotalWight(digitnumber, weightRound, standardLengthOption, minStandardLength);
                       }), null))
                        {
                            waitWindow.Message = new ErrorMessage("CM00461").ErrorMsg;
                            waitWindow.Message2 = new ErrorMessage("CM00462").ErrorMsg;
                            waitWindow.ShowDialog(this);
                        }
                    }
                }
            }
            catch (Exception ex)
            {
                // Service and dialog failures are only logged, so the caller never learns whether
                // the update ran.
                BaseForm.Log.WriteExceptionLog(ex);
            }
            finally
            {
                // Restores the default cursor on every path, including when no update was needed
                // or an exception occurred.
                this.Cursor = Cursors.Default;
            }
        }

        /// <summary>
        ///ROP  2014/6/9
        /// メット品名の20文字制限　
        /// </summary>
        /// <param name="productName"></param>
        /// <returns></returns>
        private string GetNewProductName(string productName)
        {
            // The limit is measured in bytes from GetByteCount, not in characters.
            int TrimByte = 40;
            string resultsName = productName;
            // Names within 40 bytes are returned as given. Longer ones are replaced by
            // ByteSubString's result for a 40-byte limit, so a name of 45 bytes is shortened while
            // one of 40 bytes is not.
            if (GetByteCount(resultsName) > TrimByte)
            {
                resultsName = ByteSubString(productName, TrimByte, 0, null);
            }
            return resultsName;
        }

        /// <summary>
        /// Set Reference Urls for USB key certificate
        /// </summary>
        private void SetUsbKeyServer()
        {
            // Set the URL references to the usb key query server.
            BaseForm.UsbKeyServerUrl = "https://usbkey-server.example/EusbManager_Cert/";
            // These are static BaseForm values, so whatever runs after this call reads the same
            // settings for every form.
            BaseForm.UsbKeyServerUserId = "<USB_KEY_SERVER_USER>";
            BaseForm.UsbKeyServerPassword = "<USB_KEY_SERVER_PASSWORD>";
        }

        /// <summary>
        /// Executes and checks the USB key certificate update
        /// </summary>
        private void CheckUsbKeyAutoUpdate()
        {
            // Check config value to determine whether to do an auto-update of the USB key or not. Default is no auto-update
            if (PFunc.StringToInt(PFunc.GetSettingValue(Config.AppSettings.Settings, "AutoUpdate"), 0) == 0)
                return;
            // Update certificate
            if (UpdateUsbKeyCertFromServer() == 1)
            {
                // The message is shown only when the update returns 1. Any other return value ends
                // silently.
                ErrMsg = new ErrorMessage("CM99909");
                MessageBox.Show(ErrMsg.ErrorMsg, MSG_CAPTION, MessageBoxButtons.OK, MessageBoxIcon.Information);
            }
        }

        

        /// <summary>
        /// Clean up any resources being used.
        /// </summary>
        protected override void Dispose(bool disposing)
        {
            // components is released only on an explicit dispose, not during finalization, and
            // base.Dispose runs in both cases.
            if (disposing && (components != null))
            {
                components.Dispose();
            }
            base.Dispose(disposing);
        }

    }
}
