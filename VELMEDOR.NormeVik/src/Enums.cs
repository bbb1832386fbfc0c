namespace VELMEDOR.NormeVik
{
    /// <summary>
    /// 帳票コード(PPreview で表示する帳票)
    /// </summary>
    public enum ReportCode
    {
        /// <summary>加工明細書</summary>
        KakouDetail,
        /// <summary>絵符</summary>
        EFuList,
        /// <summary>形状一覧</summary>
        KeijyouList,
        /// <summary>加工帳一覧表</summary>
        ProgressList,
        /// <summary>加工帳一覧表(旧)</summary>
        ProgressList_old,
        /// <summary>使用量明細(重量表)</summary>
        UseAmountDetail
    }

    /// <summary>
    /// 集計表CSV：継手
    /// </summary>
    public enum Joints
    {
        /// <summary>なし</summary>
        Non
    }

    /// <summary>
    /// 集計表CSV：行区分(先頭列)
    /// </summary>
    public enum LineCategorys
    {
        /// <summary>見出し行</summary>
        C,
        /// <summary>データ行</summary>
        D
    }

    /// <summary>
    /// 集計表CSV：列(2行目の列名。MDIParentForDat.ReadCSV が列名として読む)
    /// </summary>
    public enum RawIndexs
    {
        I,
        ProductCode,
        StartFlor,
        EndFlor,
        ObjectName,
        StrongName,
        Dm,
        Dm2,
        Action,
        X,
        Y,
        Length,
        Count,
        MultiCount,
        Control,
        MarkCategory,
        HatarakiArray,
        FormNum,
        Remarks1,
        Remarks2,
        Remarks3,
        WeightNet,
        WeightLoss,
        Count_Loss,
        TeishakuCount_Net,
        TeishakuCount_Loss,
        TeishakuLength,
        TeishakuTakeCount
    }

    /// <summary>
    /// マスタ(PMasterList のツリーノードの Tag に入るテーブル番号)
    /// </summary>
    public enum ct_Table
    {
        /// <summary>メーカーマスタ</summary>
        AM04 = 4,
        /// <summary>備考マスタ</summary>
        AM13 = 13,
        /// <summary>階マスタ</summary>
        AM22 = 22,
        /// <summary>部位マスタ</summary>
        AM23 = 23,
        /// <summary>形状マスタ</summary>
        AM33 = 33,
        AM331 = 331,
        AM332 = 332,
        /// <summary>コード以外(名称)で検索する一覧</summary>
        AM801 = 801
    }

    /// <summary>
    /// E-USBの機能(EUsb.Functions のビット)
    /// </summary>
    public enum Functions
    {
        /// <summary>CAD取込</summary>
        CAD = 0x0001,
        /// <summary>重量表</summary>
        WForm = 0x0002,
        /// <summary>モバイルQR</summary>
        MobileQR = 0x0004,
        /// <summary>特殊計算</summary>
        SpecialSim = 0x0008,
        /// <summary>搬入予定入力</summary>
        HantiInput = 0x0010,
        /// <summary>データ復元</summary>
        DATRestore = 0x0020,
        /// <summary>集計ファイル作成</summary>
        SumFileMake = 0x0040,
        /// <summary>絵符</summary>
        PictureCAD = 0x0080
    }

    /// <summary>
    /// 送信した加工帳の種類(AD01KAKH.AD01017 のビット)
    /// </summary>
    public enum MailSendModeEnum
    {
        /// <summary>加工帳</summary>
        New = 1,
        /// <summary>定尺集計</summary>
        SadamuShakuSum = 2,
        /// <summary>加工物集計</summary>
        KakouButuSum = 4
    }

    /// <summary>
    /// 集計中に使えないボタンの組(加工帳入力の SetbtnEnable)
    /// </summary>
    public enum outPutFlagEnum
    {
        /// <summary>集計</summary>
        AccountCHK = 1
    }

    /// <summary>
    /// QRコードの出力先(携帯会社)
    /// </summary>
    public enum OutputKbnEnum
    {
        SoftBankQR,
        AuQR,
        DocomoQR
    }

    /// <summary>
    /// 形状図の反転指示(AD02KAKM.AD02033 のビット。0:変更なし)
    /// </summary>
    public enum EnmHendoShiji
    {
        /// <summary>左右反転</summary>
        LeftRight = 1,
        /// <summary>上下反転</summary>
        UpDown = 2
    }
}
