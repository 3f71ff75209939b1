/*
 * Registers a single client TCP remoting channel with ChannelServices; once registered, later
 * Register calls find the stored channel and do nothing.
 */
using System.Runtime.Remoting;
using System.Runtime.Remoting.Channels;
using System.Runtime.Remoting.Channels.Tcp;
using System.Runtime.Remoting.Channels.Http;

using MySql.Data.MySqlClient;

namespace myVideoDB
{
    public sealed class TcpChannelSingleton
    {
        private MySqlConnection dbConn = null;

        TcpChannelSingleton()
        {
        }

        static TcpChannel instance = null;
        static readonly object padlock = new object();

        public static void Register()
        {
            if (instance == null)
            {
                instance = new TcpChannel();       
                ChannelServices.RegisterChannel(instance, false);
            }
        }
    }
}
