using System.Collections;

namespace VELMEDOR.NCFrameWork
{
    /// <summary>
    /// SQLパラメータ(NCPara)のリスト
    /// SQL文の "?" の順番に追加する
    /// </summary>
    public class NCArrayList : ArrayList
    {
    }
}
