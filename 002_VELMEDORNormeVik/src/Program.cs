namespace VELMEDOR.NormeVik
{
    /// <summary>
    /// アプリケーションの状態
    /// </summary>
    public static partial class Program
    {
        /// <summary>ログインに成功した</summary>
        public static bool Login;

        /// <summary>終了コード(2:再起動)</summary>
        public static int ReturnCode;
    }
}
