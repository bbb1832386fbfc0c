using System;

namespace VELMEDOR.NormeVik
{
    /// <summary>
    /// E-USBキーのライセンス情報
    /// </summary>
    public class EUsb
    {
        /// <summary>キーID</summary>
        public string KeyID { get; set; } = "";
        /// <summary>機能(Functions のビットの組み合わせ)</summary>
        public int Functions { get; set; }
        /// <summary>CAD取込の使用開始日</summary>
        public DateTime StartDate { get; set; }
        /// <summary>CAD取込の使用終了日</summary>
        public DateTime EndDate { get; set; }
        /// <summary>CAD取込の最終使用日</summary>
        public DateTime LastUseDate { get; set; }
        /// <summary>絵符の使用開始日</summary>
        public DateTime StartDatePic { get; set; }
        /// <summary>絵符の使用終了日</summary>
        public DateTime EndDatePic { get; set; }
        /// <summary>絵符の最終使用日</summary>
        public DateTime LastUseDatePic { get; set; }
        /// <summary>使用期間(開始)</summary>
        public DateTime StartUseDate { get; set; }
        /// <summary>使用期間(終了)</summary>
        public DateTime EndUseDate { get; set; }
        /// <summary>DINCAD("", CAD30, CAD50, CAD100)</summary>
        public string DINCAD { get; set; } = "";
        /// <summary>CADの種類</summary>
        public int CADTarget { get; set; }
        /// <summary>CADのバージョン(西暦－2000)</summary>
        public int CADVersion { get; set; }
        /// <summary>CADオプションの使用終了日</summary>
        public DateTime CADOPUseEndDay { get; set; }
        /// <summary>CADオプションの機能('1'が有効、1文字1機能)</summary>
        public string CADOPFunctions { get; set; } = "";
        /// <summary>1:下請(CAD取込を現場コードのある現場に限る)</summary>
        public int DINsubcon { get; set; }
        /// <summary>読込に失敗したときのメッセージコード</summary>
        public string ErrorCode { get; set; } = "";
    }
}
