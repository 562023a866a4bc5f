/*
 * The program's client of the business server: it connects to the first address that answers and
 * makes the server calls. The connection is watched: losing it raises DisConnected, getting it back
 * raises Connected, and the server telling that the account logged in elsewhere raises
 * AccountLoginedOnOtherPlace.
 */
using System;
using System.Collections.Generic;
using System.Linq;
using System.Threading;
using System.Threading.Tasks;

namespace Core.ClientService.Client
{
    public static partial class ClientManager
    {
        static readonly TimeSpan PingTimeout = TimeSpan.FromSeconds(3);
        static readonly TimeSpan WatchInterval = TimeSpan.FromSeconds(10);

        static string domain;
        static List<string> servers = new List<string>();
        static int port;
        static Timer watch;
        static bool isConnected;

        public static event EventHandler Connected;
        public static event EventHandler DisConnected;
        public static event EventHandler AccountLoginedOnOtherPlace;

        /// <summary>The connection in use; null until ConnectAsync succeeds.</summary>
        internal static RpcClient Rpc { get; private set; }

        /// <summary>The calls of the server that take no part in the login.</summary>
        public static ClientProxy Proxy { get; } = new ClientProxy();

        /// <summary>The folder for files on their way to or from the server.</summary>
        public static string TempDir { get; private set; }

        /// <summary>The remembered address is tried first, then the others in their order.</summary>
        public static void Init(string domain, List<string> servers, int port, string tempDir)
        {
            ClientManager.domain = domain;
            ClientManager.servers = servers ?? new List<string>();
            ClientManager.port = port;
            TempDir = tempDir;
        }

        /// <summary>Connects to the first address that answers and returns it; fails when none does.</summary>
        public static async Task<string> ConnectAsync()
        {
            foreach (var address in new[] { domain }.Concat(servers).Where(a => !string.IsNullOrWhiteSpace(a)).Distinct())
            {
                var rpc = new RpcClient(address.Trim(), port);
                if (await rpc.PingAsync(PingTimeout))
                {
                    Rpc = rpc;
                    isConnected = true;
                    watch?.Dispose();
                    watch = new Timer(_ => Watch(), null, WatchInterval, WatchInterval);
                    return rpc.Address;
                }
            }
            throw new InvalidOperationException($"No server answered on port {port}: {string.Join(",", new[] { domain }.Concat(servers))}");
        }

        static async void Watch()
        {
            var rpc = Rpc;
            if (rpc == null)
                return;
            if (await rpc.PingAsync(PingTimeout))
                OnConnected();
            else
                OnConnectionLost();
        }

        internal static void OnConnected()
        {
            if (isConnected)
                return;
            isConnected = true;
            Connected?.Invoke(null, EventArgs.Empty);
        }

        internal static void OnConnectionLost()
        {
            if (!isConnected)
                return;
            isConnected = false;
            DisConnected?.Invoke(null, EventArgs.Empty);
        }

        internal static void OnAccountLoginedOnOtherPlace()
        {
            AccountLoginedOnOtherPlace?.Invoke(null, EventArgs.Empty);
        }

        internal static RpcClient Connection => Rpc ?? throw new InvalidOperationException("Not connected to the server.");
    }
}
