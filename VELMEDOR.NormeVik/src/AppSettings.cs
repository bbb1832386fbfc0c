/*
 * Holds a remote server name, its plain and SSL ports, and a timeout, all as settable properties.
 */
namespace VELMEDOR.NormeVik
{
    public class AppSettings
    {

        public string RemoteServer { get; set; }

        public int RemotePort { get; set; }

        public int RemotePortSSL { get; set; }

        public int TimeOut { get; set; }

    }
}
