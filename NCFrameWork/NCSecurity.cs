namespace VELMEDOR.NCFrameWork
{
    /// <summary>
    /// セキュリティ関連
    /// E-USB ライセンスキーは USB デバイスで、このマシンには挿さっていない。
    /// </summary>
    public static class NCSecurity
    {
        /// <summary>
        /// 挿入されている E-USB キーのIDを取得する。キーがなければ空文字。
        /// </summary>
        public static string GetEUsbID()
        {
            return "";
        }
    }
}
