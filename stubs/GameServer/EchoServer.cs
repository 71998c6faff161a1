// Stand-in for the game's server: a TCP server on 127.0.0.1 that sends back every byte it receives, so each
// frame a client sends comes back to it whole, in order. Usage: GameServer <port> (0 picks a free port).
using System;
using System.IO;
using System.Net;
using System.Net.Sockets;
using System.Threading;
using System.Threading.Tasks;

namespace GameServer
{
    /// <summary>
    /// The echo server; it listens from construction until disposed, serving each client on its own task.
    /// </summary>
    public sealed class EchoServer : IDisposable
    {
        private readonly TcpListener m_Listener;

        public EchoServer(int port)
        {
            m_Listener = new TcpListener(IPAddress.Loopback, port);
            m_Listener.Start();
            Host = ((IPEndPoint)m_Listener.LocalEndpoint).Address.ToString();
            Port = ((IPEndPoint)m_Listener.LocalEndpoint).Port;
            _ = AcceptAsync();
        }

        /// <summary>
        /// The address the server listens on.
        /// </summary>
        public string Host { get; }

        /// <summary>
        /// The port the server listens on.
        /// </summary>
        public int Port { get; }

        public void Dispose()
        {
            m_Listener.Stop();
        }

        public static void Main(string[] args)
        {
            using (EchoServer server = new EchoServer(int.Parse(args[0])))
            {
                Console.WriteLine("Game server listening on 127.0.0.1:{0}.", server.Port);
                Thread.Sleep(Timeout.Infinite);
            }
        }

        private async Task AcceptAsync()
        {
            try
            {
                while (true)
                {
                    _ = EchoAsync(await m_Listener.AcceptTcpClientAsync());
                }
            }
            catch (ObjectDisposedException)
            {
            }
            catch (SocketException)
            {
            }
        }

        private static async Task EchoAsync(TcpClient client)
        {
            using (client)
            {
                NetworkStream stream = client.GetStream();
                byte[] buffer = new byte[8192];
                try
                {
                    int read;
                    while ((read = await stream.ReadAsync(buffer, 0, buffer.Length)) > 0)
                    {
                        await stream.WriteAsync(buffer, 0, read);
                    }
                }
                catch (IOException)
                {
                }
            }
        }
    }
}
