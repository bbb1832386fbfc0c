/*
 * Holds one range input as plain data: three code strings, an array of cut-size entries with its
 * count, and a piece count. Every property reads or writes its field directly, with no checks and
 * no copying, so callers must keep the values consistent themselves.
 */
namespace VELMEDOR.NormeVik
{
    /// <summary>
    /// 範囲入力情報を格納するクラス
    /// </summary>
    public class HantiInput
    {
        /// <summary>
        /// The code strings start as empty strings, not null, so they can be read before anything
        /// is set.
        /// </summary>
        private string strKyoudoCD = "";    //共同CD
        private string strHinCD = "";       //品名CD
        private string strKeiCD = "";       //形CD
        /// <summary>
        /// Null until it is assigned through CutSizeInfo, and the setter stores the caller's array
        /// reference.
        /// </summary>
        private CUTSIZEINFO[] srtCutSizeInfo;   //切回し文字、桁数文字
        /// <summary>
        /// Kept apart from the array's length, and no setter checks that the two agree; it starts
        /// at 0.
        /// </summary>
        private int nCutCount;              //切回し文字の個数
        /// <summary>
        /// Starts at 0 and accepts any int value, including negative ones.
        /// </summary>
        private int nHonsuu;                //木取りの本数

        #region プロパティ
        /// <summary>
        /// 切回し、切回し順、カット桁数
        /// </summary>
        public CUTSIZEINFO[] CutSizeInfo
        {
            get { return srtCutSizeInfo; }
            // Stores the array reference itself, so later changes the caller makes to its elements
            // show up here.
            set { srtCutSizeInfo = value; }
        }

        /// <summary>
        /// 切回しの個数
        /// </summary>
        public int CutCount
        {
            get { return nCutCount; }
            set { nCutCount = value; }
        }

        /// <summary>
        /// 共同CD
        /// </summary>
        public string KyoudoCD
        {
            get { return strKyoudoCD; }
            set { strKyoudoCD = value; }
        }

        /// <summary>
        /// 品名CD
        /// </summary>
        public string HinCD
        {
            get { return strHinCD; }
            set { strHinCD = value; }
        }

        /// <summary>
        /// 形CD
        /// </summary>
        public string KeiCD
        {
            get { return strKeiCD; }
            set { strKeiCD = value; }
        }

        /// <summary>
        /// 木取りの本数
        /// </summary>
        public int Honsuu
        {
            get { return nHonsuu; }
            set { nHonsuu = value; }
        }
        #endregion
    }
}
