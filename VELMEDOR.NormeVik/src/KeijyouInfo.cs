/*
 * Carries the input for posting: an expression string, a usage array and a remnant table. The
 * constructor creates a fifteen-slot array and an empty table, but each property can swap them for
 * other objects, including null.
 */
using System.Collections;

namespace VELMEDOR.NormeVik
{
    /// <summary>
    /// 計上ボタンで、計上ロジックに渡す入力情報の構造体
    /// </summary>
    public class KEIJYOUINFO
    {
        private string _calculationExpr = ""; //計算式 

        private USINGINFO[] _usingInfo = null;        //使用済情報配列
        private Hashtable _remnantInfo = null;        //残量情報配列

        public KEIJYOUINFO()
        {
            // Fixed at fifteen slots, and each element keeps its default value until a caller
            // fills it.
            this._usingInfo = new USINGINFO[15];

            // Non-generic table, so keys and values are stored as object and need casting when
            // read.
            this._remnantInfo = new Hashtable();
        }


        #region プロパティ

        /// <summary>
        /// 計算式
        /// </summary>
        public string CalculationExpr
        {
            get
            {
                return this._calculationExpr;
            }
            set
            {
                this._calculationExpr = value;
            }
        }
                
        /// <summary>
        /// 使用済情報
        /// </summary>
        public USINGINFO[] UsingInfo
        {
            get
            {
                // Gives back the array itself, so callers can change its elements in place.
                return this._usingInfo;
            }
            set
            {
                // Replaces the whole array, which may have a different length from fifteen or be
                // null.
                this._usingInfo = value;
            }
        }

        /// <summary>
        /// 残量情報
        /// </summary>
        public Hashtable RemnantInfo
        {
            get
            {
                return this._remnantInfo;
            }
            set
            {
                this._remnantInfo = value;
            }
        }
        #endregion
    }
}
