namespace VELMEDOR.NetTransport
{
    /// <summary>
    /// Microsoft の認証情報 (プログラムフォルダの AzureSettings.json)
    /// </summary>
    public class AzureSettings
    {
        /// <summary>アプリケーション (クライアント) ID</summary>
        public string ClientId { get; set; }

        /// <summary>ディレクトリ (テナント) ID</summary>
        public string TenantId { get; set; }

        /// <summary>リダイレクト URI</summary>
        public string RedirectUri { get; set; }

        /// <summary>要求するスコープ</summary>
        public string[] Scopes { get; set; }
    }
}
