/*
 * Runs one TCP connection: Connect starts an asynchronous connect, and each Update either finishes
 * that connect or reads the socket in two alternating stages, a fixed-length header and then a
 * body whose length the header gives. Each finished packet goes to the handlers registered for its
 * id. The helper supplies the header length, serialization, deserialization and heartbeats.
 * Expect, ProcessReceive and ProcessReceived advance the receive buffer, the expected length and
 * the current header together. Sends run on the caller's thread, while connect, receive,
 * remote-close and heartbeat callbacks fire only from Update.
 */
using System;
using System.Collections.Generic;
using System.IO;
using System.Net;
using System.Net.Sockets;
using System.Threading.Tasks;
using LuaInterface;

namespace GameFramework.Network
{
    public sealed partial class NetworkManager
    {
        /// <summary>
        /// 网络频道。A TCP client: the socket connects in the background, and Update finishes the connect, reads
        /// whole packets and sends heartbeats, so every callback and packet handler runs on the thread calling Update.
        /// </summary>
        public sealed class NetworkChannel : INetworkChannel, IDisposable
        {
            private readonly string m_Name;
            private readonly INetworkChannelHelper m_NetworkChannelHelper;
            /// <summary>
            /// Per packet id, one multicast delegate combining every handler registered for that
            /// id, invoked in registration order.
            /// </summary>
            private readonly Dictionary<int, EventHandler<Packet>> m_PacketHandlers = new Dictionary<int, EventHandler<Packet>>();
            /// <summary>
            /// Null when closed; Connect sets it, and Close or a failed connect clears it, so most
            /// members treat null as having no connection.
            /// </summary>
            private Socket m_Socket = null;
            /// <summary>
            /// Non-null while the connect started by Connect is pending; ProcessConnect clears it,
            /// which is what makes Connected true.
            /// </summary>
            private Task m_ConnectTask = null;
            /// <summary>
            /// Kept from Connect until ProcessConnect hands it to the connected callback.
            /// </summary>
            private object m_ConnectUserData = null;
            private NetworkType m_NetworkType = NetworkType.Unknown;
            private int m_ReceiveBufferSize = 8192;
            private int m_SendBufferSize = 8192;
            /// <summary>
            /// Holds the header or body being assembled; Expect grows it to the largest length
            /// requested and it never shrinks, so 1024 is only the starting size.
            /// </summary>
            private byte[] m_ReceiveBuffer = new byte[1024];
            /// <summary>
            /// Bytes the current stage needs: the helper's header length while m_PacketHeader is
            /// null, otherwise the header's PacketLength.
            /// </summary>
            private int m_ReceiveLength = 0;
            /// <summary>
            /// Bytes of the current stage read so far; a partial header or body stays here across
            /// Update calls until m_ReceiveLength is reached.
            /// </summary>
            private int m_ReceivedLength = 0;
            /// <summary>
            /// Null while a header is awaited; set once a valid header is read, and cleared again
            /// when its body is handed to the helper.
            /// </summary>
            private IPacketHeader m_PacketHeader = null;
            /// <summary>
            /// Real seconds accumulated toward the next heartbeat; reset when one is due and on
            /// each new connection.
            /// </summary>
            private float m_HeartBeatElapseSeconds = 0f;
            /// <summary>
            /// Heartbeats sent since the last received packet; reported before each new heartbeat
            /// and cleared by any received packet or a new connection.
            /// </summary>
            private int m_MissHeartBeatCount = 0;

            /// <summary>
            /// 网络频道连接成功回调，参数为用户自定义数据。
            /// </summary>
            public GameFrameworkAction<NetworkChannel, object> NetworkChannelConnected;

            /// <summary>
            /// 网络频道关闭回调。
            /// </summary>
            public GameFrameworkAction<NetworkChannel> NetworkChannelClosed;

            /// <summary>
            /// 网络频道发送回调，参数为已发送字节数和用户自定义数据。
            /// </summary>
            public GameFrameworkAction<NetworkChannel, int, object> NetworkChannelSended;

            /// <summary>
            /// 网络频道心跳包丢失回调，参数为心跳包已丢失次数。
            /// </summary>
            public GameFrameworkAction<NetworkChannel, int> NetworkChannelMissHeartBeat;

            /// <summary>
            /// 网络频道错误回调。
            /// </summary>
            public GameFrameworkAction<NetworkChannel, NetworkErrorCode, string> NetworkChannelError;

            /// <summary>
            /// 网络频道自定义错误回调，参数为辅助器给出的自定义错误数据。
            /// </summary>
            public GameFrameworkAction<NetworkChannel, object> NetworkChannelCustomError;

            /// <summary>
            /// 初始化网络频道的新实例，并以之初始化网络频道辅助器。
            /// </summary>
            /// <param name="name">网络频道名称。</param>
            /// <param name="networkChannelHelper">网络频道辅助器。</param>
            public NetworkChannel(string name, INetworkChannelHelper networkChannelHelper)
            {
                // A null name becomes empty, the same key NetworkManager uses when it looks up a
                // null name.
                m_Name = name ?? string.Empty;
                m_NetworkChannelHelper = networkChannelHelper;
                ResetHeartBeatElapseSecondsWhenReceivePacket = false;
                HeartBeatInterval = 30f;
                // Initialize runs last so the helper sees the defaults set above; it runs inside
                // the constructor, before NetworkManager attaches its handlers to the callbacks.
                networkChannelHelper.Initialize(this);
            }

            /// <summary>
            /// 获取网络频道名称。
            /// </summary>
            public string Name
            {
                get
                {
                    return m_Name;
                }
            }

            /// <summary>
            /// 获取是否已连接。
            /// </summary>
            public bool Connected
            {
                get
                {
                    // Both conditions are needed: during a pending connect the socket exists but
                    // is not yet usable, so Send and the endpoint properties treat the channel as
                    // disconnected.
                    return m_Socket != null && m_ConnectTask == null;
                }
            }

            /// <summary>
            /// 获取网络类型。
            /// </summary>
            public NetworkType NetworkType
            {
                get
                {
                    return m_NetworkType;
                }
            }

            /// <summary>
            /// 获取本地终结点的 IP 地址；未连接时为空。
            /// </summary>
            public IPAddress LocalIPAddress
            {
                get
                {
                    return Connected ? ((IPEndPoint)m_Socket.LocalEndPoint).Address : null;
                }
            }

            /// <summary>
            /// 获取本地终结点的端口号；未连接时为 0。
            /// </summary>
            public int LocalPort
            {
                get
                {
                    return Connected ? ((IPEndPoint)m_Socket.LocalEndPoint).Port : 0;
                }
            }

            /// <summary>
            /// 获取远程终结点的 IP 地址；未连接时为空。
            /// </summary>
            public IPAddress RemoteIPAddress
            {
                get
                {
                    return Connected ? ((IPEndPoint)m_Socket.RemoteEndPoint).Address : null;
                }
            }

            /// <summary>
            /// 获取远程终结点的端口号；未连接时为 0。
            /// </summary>
            public int RemotePort
            {
                get
                {
                    return Connected ? ((IPEndPoint)m_Socket.RemoteEndPoint).Port : 0;
                }
            }

            /// <summary>
            /// 获取或设置收到消息包时是否重置心跳流逝时间。收到消息包总会清零心跳包丢失次数。
            /// </summary>
            public bool ResetHeartBeatElapseSecondsWhenReceivePacket
            {
                get;
                set;
            }

            /// <summary>
            /// 获取或设置心跳间隔时长，以秒为单位；不大于 0 时不发送心跳。
            /// </summary>
            public float HeartBeatInterval
            {
                get;
                set;
            }

            /// <summary>
            /// 获取或设置接收缓冲区字节数，在下次连接时生效。
            /// </summary>
            public int ReceiveBufferSize
            {
                get
                {
                    return m_ReceiveBufferSize;
                }
                set
                {
                    m_ReceiveBufferSize = value;
                }
            }

            /// <summary>
            /// 获取或设置发送缓冲区字节数，在下次连接时生效。
            /// </summary>
            public int SendBufferSize
            {
                get
                {
                    return m_SendBufferSize;
                }
                set
                {
                    m_SendBufferSize = value;
                }
            }

            /// <summary>
            /// 网络频道轮询：完成连接，接收并处理完整的消息包，按间隔发送心跳。
            /// </summary>
            /// <param name="elapseSeconds">逻辑流逝时间，以秒为单位。</param>
            /// <param name="realElapseSeconds">真实流逝时间，以秒为单位。</param>
            public void Update(float elapseSeconds, float realElapseSeconds)
            {
                // Nothing to do after Close or a failed connect.
                if (m_Socket == null)
                {
                    return;
                }

                // A pending connect holds back receiving and heartbeats; even when it completes
                // here, reading starts on the next Update.
                if (m_ConnectTask != null)
                {
                    if (m_ConnectTask.IsCompleted)
                    {
                        ProcessConnect();
                    }

                    return;
                }

                ProcessReceive();
                // ProcessReceive closes the channel when the remote host has closed, and a packet
                // handler may call Close, so the heartbeat is skipped once the socket is gone.
                // Heartbeats use real time; elapseSeconds is not used.
                if (m_Socket != null)
                {
                    ProcessHeartBeat(realElapseSeconds);
                }
            }

            /// <summary>
            /// 关闭网络频道，并关闭网络频道辅助器。
            /// </summary>
            public void Shutdown()
            {
                Close();
                // Close comes first, so the closed callback fires while the helper is still
                // initialized.
                m_NetworkChannelHelper.Shutdown();
            }

            /// <summary>
            /// 注册网络消息包处理函数。同一协议编号可注册多个处理函数。
            /// </summary>
            /// <param name="handler">要注册的网络消息包处理函数。</param>
            public void RegisterHandler(IPacketHandler handler)
            {
                if (handler == null)
                {
                    throw new GameFrameworkException("Packet handler is invalid.");
                }

                // For a new id TryGetValue leaves handlers null, and null plus a delegate is just
                // that delegate, so the first registration needs no special case. Registering the
                // same handler twice makes it run twice per packet.
                m_PacketHandlers.TryGetValue(handler.Id, out EventHandler<Packet> handlers);
                m_PacketHandlers[handler.Id] = handlers + handler.Handle;
            }

            /// <summary>
            /// 连接到远程主机。
            /// </summary>
            /// <param name="ipAddress">远程主机的 IP 地址。</param>
            /// <param name="port">远程主机的端口号。</param>
            public void Connect(string ipAddress, int port)
            {
                // IPAddress.Parse accepts only a literal address, not a host name, and throws
                // FormatException for anything else.
                Connect(IPAddress.Parse(ipAddress), port, null);
            }

            /// <summary>
            /// 连接到远程主机。
            /// </summary>
            /// <param name="ipAddress">远程主机的 IP 地址。</param>
            /// <param name="port">远程主机的端口号。</param>
            public void Connect(IPAddress ipAddress, int port)
            {
                Connect(ipAddress, port, null);
            }

            /// <summary>
            /// 连接到远程主机。连接在后台进行，由 Update 报告成功或错误；已有的连接先被关闭。
            /// </summary>
            /// <param name="ipAddress">远程主机的 IP 地址。</param>
            /// <param name="port">远程主机的端口号。</param>
            /// <param name="userData">用户自定义数据。</param>
            public void Connect(IPAddress ipAddress, int port, object userData)
            {
                // Any earlier socket, connected or still connecting, is closed first and raises
                // the closed callback before the new attempt begins.
                Close();
                // Any family other than IPv6 is reported as IPv4; the type is left as is by Close.
                m_NetworkType = ipAddress.AddressFamily == AddressFamily.InterNetworkV6 ? NetworkType.IPv6 : NetworkType.IPv4;
                // The socket takes the target's address family, so an IPv6 address gets an IPv6
                // socket.
                m_Socket = new Socket(ipAddress.AddressFamily, SocketType.Stream, ProtocolType.Tcp);
                // Buffer sizes are read only here, which is why changes wait for the next Connect.
                m_Socket.ReceiveBufferSize = m_ReceiveBufferSize;
                m_Socket.SendBufferSize = m_SendBufferSize;
                m_ConnectUserData = userData;
                // ConnectAsync returns at once; its success or failure is seen only when Update
                // finds the task completed and calls ProcessConnect.
                m_ConnectTask = m_Socket.ConnectAsync(ipAddress, port);
            }

            /// <summary>
            /// 关闭连接；之前有连接时回调网络频道关闭。
            /// </summary>
            public void Close()
            {
                // A second Close finds no socket and raises no second closed callback.
                if (m_Socket == null)
                {
                    return;
                }

                // State is cleared before the callback, so a handler already sees Connected as
                // false. Header and receive counters are left alone here; ProcessConnect resets
                // them on the next connection.
                m_Socket.Close();
                m_Socket = null;
                m_ConnectTask = null;
                if (NetworkChannelClosed != null)
                {
                    NetworkChannelClosed(this);
                }
            }

            /// <summary>
            /// 向远程主机发送字节流。
            /// </summary>
            /// <param name="buffer">要发送的字节流。</param>
            public void Send(byte[] buffer)
            {
                Send(buffer, 0, buffer.Length, null);
            }

            /// <summary>
            /// 向远程主机发送消息包。
            /// </summary>
            /// <typeparam name="T">消息包类型。</typeparam>
            /// <param name="packet">要发送的消息包。</param>
            public void Send<T>(T packet) where T : Packet
            {
                Send(packet, null);
            }

            /// <summary>
            /// 向远程主机发送由 Lua 表构成的 Lua 协议消息包。
            /// </summary>
            /// <param name="packetId">消息包协议编号。</param>
            /// <param name="data">消息包内容。</param>
            public void Send(int packetId, LuaTable data)
            {
                // The Lua packet goes through the same helper serialization as any other packet.
                Send(new NetworkChannelLuaHelper.LuaPacket(packetId, data), null);
            }

            /// <summary>
            /// 向远程主机发送字节流。
            /// </summary>
            /// <param name="buffer">要发送的字节流。</param>
            /// <param name="userData">用户自定义数据。</param>
            public void Send(byte[] buffer, object userData)
            {
                Send(buffer, 0, buffer.Length, userData);
            }

            /// <summary>
            /// 向远程主机发送辅助器序列化后的消息包；序列化结果为空时不发送。
            /// </summary>
            /// <typeparam name="T">消息包类型。</typeparam>
            /// <param name="packet">要发送的消息包。</param>
            /// <param name="userData">用户自定义数据。</param>
            public void Send<T>(T packet, object userData) where T : Packet
            {
                // Serialization runs before the connection check in the byte overload, so it
                // happens even on a closed channel, which then throws. A null result sends nothing
                // and raises no sended callback.
                byte[] buffer = m_NetworkChannelHelper.Serialize(packet);
                if (buffer != null)
                {
                    Send(buffer, 0, buffer.Length, userData);
                }
            }

            /// <summary>
            /// 向远程主机发送由 Lua 表构成的 Lua 协议消息包。
            /// </summary>
            /// <param name="packetId">消息包协议编号。</param>
            /// <param name="data">消息包内容。</param>
            /// <param name="userData">用户自定义数据。</param>
            public void Send(int packetId, LuaTable data, object userData)
            {
                Send(new NetworkChannelLuaHelper.LuaPacket(packetId, data), userData);
            }

            /// <summary>
            /// 向远程主机发送字节流。
            /// </summary>
            /// <param name="buffer">要发送的字节流。</param>
            /// <param name="offset">要发送字节流的偏移。</param>
            /// <param name="size">要发送字节流的长度。</param>
            public void Send(byte[] buffer, int offset, int size)
            {
                Send(buffer, offset, size, null);
            }

            /// <summary>
            /// 向远程主机发送字节流，成功时回调网络频道发送，失败时回调网络频道错误。
            /// </summary>
            /// <param name="buffer">要发送的字节流。</param>
            /// <param name="offset">要发送字节流的偏移。</param>
            /// <param name="size">要发送字节流的长度。</param>
            /// <param name="userData">用户自定义数据。</param>
            public void Send(byte[] buffer, int offset, int size, object userData)
            {
                // Throws rather than reporting an error, including while a connect is still
                // pending.
                if (!Connected)
                {
                    throw new GameFrameworkException(string.Format("Network channel '{0}' is not connected.", m_Name));
                }

                int bytesSent = 0;
                try
                {
                    // Socket.Send runs on the caller's thread; the count reported to the sended
                    // callback is whatever it returns.
                    bytesSent = m_Socket.Send(buffer, offset, size, SocketFlags.None);
                }
                catch (SocketException exception)
                {
                    // Only SocketException becomes a send error, and the socket is left open;
                    // other exceptions, such as for an offset or size outside the buffer, reach
                    // the caller.
                    Error(NetworkErrorCode.SendError, exception.Message);
                    return;
                }

                if (NetworkChannelSended != null)
                {
                    NetworkChannelSended(this, bytesSent, userData);
                }
            }

            /// <summary>
            /// 释放网络频道：关闭连接。
            /// </summary>
            public void Dispose()
            {
                // Unlike Shutdown, this leaves the helper running.
                Close();
            }

            private void ProcessConnect()
            {
                // The task is cleared before it is checked, so the channel leaves the connecting
                // state whatever the outcome.
                Task connectTask = m_ConnectTask;
                m_ConnectTask = null;
                // A failed connect drops the socket directly instead of through Close, so only the
                // error callback fires, not the closed one.
                if (connectTask.IsFaulted)
                {
                    m_Socket.Close();
                    m_Socket = null;
                    // GetBaseException unwraps the AggregateException that Task.Exception wraps
                    // around the socket error.
                    Error(NetworkErrorCode.ConnectError, connectTask.Exception.GetBaseException().Message);
                    return;
                }

                // Receive state from any earlier connection is discarded so the first bytes are
                // read as a header.
                m_PacketHeader = null;
                Expect(m_NetworkChannelHelper.PacketHeaderLength);
                // Heartbeat timing and the missed count start fresh for the new connection.
                m_HeartBeatElapseSeconds = 0f;
                m_MissHeartBeatCount = 0;
                if (NetworkChannelConnected != null)
                {
                    NetworkChannelConnected(this, m_ConnectUserData);
                }
            }

            private void ProcessReceive()
            {
                try
                {
                    if (m_Socket.Poll(0, SelectMode.SelectRead) && m_Socket.Available == 0)
                    {
                        // Readable with nothing to read: the remote host closed the connection.
                        Close();
                        return;
                    }

                    // Each Receive asks only for the bytes the current stage still lacks, so a
                    // read never runs past a header into its body or past a body into the next
                    // header. Example: with a 4-byte header and a 10-byte body, the first pass
                    // reads 4, ProcessReceived then expects 10, and the next pass reads up to 10.
                    // The socket check ends the loop once a handler has closed the channel.
                    while (m_Socket != null && m_Socket.Available > 0)
                    {
                        m_ReceivedLength += m_Socket.Receive(m_ReceiveBuffer, m_ReceivedLength, m_ReceiveLength - m_ReceivedLength, SocketFlags.None);
                        // ProcessReceived runs only once the stage is complete; a false result
                        // ends reading for this Update.
                        if (m_ReceivedLength == m_ReceiveLength && !ProcessReceived())
                        {
                            return;
                        }
                    }
                }
                catch (SocketException exception)
                {
                    // The socket is not closed here; later Update calls keep polling it.
                    Error(NetworkErrorCode.ReceiveError, exception.Message);
                }
            }

            /// <summary>
            /// Handles a complete header or packet; returns false when receiving must stop for this frame.
            /// </summary>
            private bool ProcessReceived()
            {
                object customErrorData = null;
                // Header stage: the buffer holds exactly one header's bytes.
                if (m_PacketHeader == null)
                {
                    try
                    {
                        // The stream is a read-only view over the buffer, not a copy;
                        // publiclyVisible lets the helper call GetBuffer on it.
                        m_PacketHeader = m_NetworkChannelHelper.DeserializePacketHeader(new MemoryStream(m_ReceiveBuffer, 0, m_ReceiveLength, false, true), out customErrorData);
                    }
                    catch (Exception exception)
                    {
                        Error(NetworkErrorCode.DeserializePacketHeaderError, exception.Message);
                        return false;
                    }

                    // Custom error data is reported even when a usable header was also produced.
                    if (customErrorData != null)
                    {
                        CustomError(customErrorData);
                    }

                    // A missing header or a negative body length is rejected before Expect, so
                    // Expect never sees a negative size.
                    if (m_PacketHeader == null || m_PacketHeader.PacketLength < 0)
                    {
                        m_PacketHeader = null;
                        Error(NetworkErrorCode.DeserializePacketHeaderError, "Packet header is invalid.");
                        return false;
                    }

                    // A header announcing a 0-byte body falls through and is deserialized at once
                    // from an empty stream; any other length returns true so the loop goes on
                    // reading the body.
                    Expect(m_PacketHeader.PacketLength);
                    if (m_ReceiveLength > 0)
                    {
                        return true;
                    }
                }

                Packet packet = null;
                // The stream is built while m_ReceiveLength is still the body length, so it spans
                // the whole body; even if Expect allocates a new array, the stream keeps the old
                // one.
                MemoryStream source = new MemoryStream(m_ReceiveBuffer, 0, m_ReceiveLength, false, true);
                // Switching back to the header stage before deserializing means a throwing
                // DeserializePacket still leaves the channel waiting for the next header, not for
                // this body again.
                m_PacketHeader = null;
                Expect(m_NetworkChannelHelper.PacketHeaderLength);
                try
                {
                    packet = m_NetworkChannelHelper.DeserializePacket(source, out customErrorData);
                }
                catch (Exception exception)
                {
                    Error(NetworkErrorCode.DeserializePacketError, exception.Message);
                    return false;
                }

                // Any body that deserializes without throwing, even one giving a null packet,
                // clears the missed-heartbeat count.
                m_MissHeartBeatCount = 0;
                if (ResetHeartBeatElapseSecondsWhenReceivePacket)
                {
                    m_HeartBeatElapseSeconds = 0f;
                }

                if (customErrorData != null)
                {
                    CustomError(customErrorData);
                }

                if (packet != null)
                {
                    // Handlers run synchronously inside Update, so a slow handler delays the rest
                    // of this frame's receiving and the heartbeat.
                    if (m_PacketHandlers.TryGetValue(packet.Id, out EventHandler<Packet> handlers) && handlers != null)
                    {
                        handlers(this, packet);
                    }
                    else
                    {
                        // A packet with no handler is dropped after this warning.
                        Log.Warning("Network channel '{0}' has no handler for packet '{1}'.", m_Name, packet.Id);
                    }
                }

                // A handler may have closed the channel; false then stops the receive loop.
                return m_Socket != null;
            }

            private void ProcessHeartBeat(float realElapseSeconds)
            {
                // An interval of 0 or less turns heartbeats off, and elapsed time does not
                // accumulate meanwhile.
                if (HeartBeatInterval <= 0f)
                {
                    return;
                }

                m_HeartBeatElapseSeconds += realElapseSeconds;
                // Example: with a 30-second interval and 0.5-second frames, the 60th frame brings
                // the total to 30 and a heartbeat is due.
                if (m_HeartBeatElapseSeconds < HeartBeatInterval)
                {
                    return;
                }

                // Every heartbeat sent since the last packet arrived counts as missed.
                m_HeartBeatElapseSeconds = 0f;
                // Time past the interval is dropped rather than carried over. The missed count is
                // reported before the new heartbeat is counted: with no packets for 90 seconds at
                // a 30-second interval, heartbeats go out at 30, 60 and 90 seconds, and the
                // callback reports 1 at 60 and 2 at 90.
                if (m_MissHeartBeatCount > 0 && NetworkChannelMissHeartBeat != null)
                {
                    NetworkChannelMissHeartBeat(this, m_MissHeartBeatCount);
                }

                // The socket is checked again because a miss-heartbeat handler may close the
                // channel; only a heartbeat the helper reports as sent is counted.
                if (m_Socket != null && m_NetworkChannelHelper.SendHeartBeat())
                {
                    m_MissHeartBeatCount++;
                }
            }

            /// <summary>
            /// Starts reading a header or packet of the given length into the receive buffer.
            /// </summary>
            private void Expect(int length)
            {
                // The buffer only grows, to exactly the requested size, so its size is the largest
                // header or body requested on this channel, across reconnects.
                if (m_ReceiveBuffer.Length < length)
                {
                    m_ReceiveBuffer = new byte[length];
                }

                // Setting the target and zeroing the count together start a new stage; on connect
                // this discards a partial read left from an earlier connection.
                m_ReceiveLength = length;
                m_ReceivedLength = 0;
            }

            /// <summary>
            /// Apart from a failed connect, which has already dropped its socket, reporting an
            /// error does not close the channel; whether to Close is left to the listener.
            /// </summary>
            private void Error(NetworkErrorCode errorCode, string errorMessage)
            {
                if (NetworkChannelError != null)
                {
                    NetworkChannelError(this, errorCode, errorMessage);
                }
            }

            private void CustomError(object customErrorData)
            {
                if (NetworkChannelCustomError != null)
                {
                    NetworkChannelCustomError(this, customErrorData);
                }
            }
        }
    }
}
