/*
 * Converts between Lua tables and a length-prefixed binary wire format for one network channel,
 * using protocol layouts read from a Lua module. The constructor reads the framing widths,
 * endianness and heartbeat settings, plus the server-to-client and client-to-server field layouts.
 * Initialize registers one handler per server-to-client id and forwards channel events to Lua
 * functions of the same name. Serialize walks a client-to-server layout with the write helpers
 * into a shared buffer. DeserializePacketHeader and DeserializePacket move a shared read index
 * over the stream's underlying buffer, building nested dictionaries that OnMessage hands to Lua;
 * Shutdown removes the subscriptions.
 */
using System;
using System.Collections;
using System.Collections.Generic;
using System.IO;
using System.Net;
using System.Text;
using GameFramework.Event;
using GameFramework.Network;
using IPacketHeader = GameFramework.Network.IPacketHeader;
using LuaInterface;

namespace GameFramework.Network
{
    /// <summary>
    /// Holds the codec state for one channel at a time: the two layout tables, the framing settings
    /// and the shared read and write cursors.
    /// </summary>
    public class NetworkChannelLuaHelper : INetworkChannelHelper
    {
        /// <summary>
        /// One field of a protocol layout. type picks the codec branch; keyType and valueType apply
        /// to map fields; length is the fixed element count of an array field; strust lists the
        /// nested fields of arrays, vectors and struct-valued maps.
        /// </summary>
        public class DataFormat
        {
            public string name;
            public string type;
            public string keyType;
            public string valueType;
            public int length;
            public List<DataFormat> strust;
        }

        /// <summary>
        /// PacketLength is the number of bytes that follow the length prefix, meaning command id
        /// plus body, as computed by DeserializePacketHeader.
        /// </summary>
        public class PacketHeader : IPacketHeader
        {
            public int PacketLength { get; set; }
        }

        /// <summary>
        /// Carries either the outgoing Lua table in strust, which Serialize reads, or the decoded
        /// field dictionary in strustData, which DeserializePacket fills; Id is fixed when the
        /// packet is constructed.
        /// </summary>
        public class LuaPacket : Packet
        {
            private int luaPacketId;
            public LuaTable strust { get; set; }

            public Dictionary<object,object> strustData { get; set; }

            public sealed override int Id
            {
                get
                {
                    return luaPacketId;
                }
            }
            public LuaPacket(int luaPacketId)
            {
                this.luaPacketId = luaPacketId;
            }

            public LuaPacket(int luaPacketId, LuaTable data)
            {
                this.luaPacketId = luaPacketId;
                this.strust = data;
            }
        }

        /// <summary>
        /// Initialize creates one of these per server-to-client id; Handle routes each dispatched
        /// packet back into the helper's OnMessage, and its cast assumes the packet was built by
        /// DeserializePacket.
        /// </summary>
        public class LuaPacketHandler : IPacketHandler
        {
            private NetworkChannelLuaHelper networkChannelHelper;
            public LuaPacketHandler(NetworkChannelLuaHelper helper)
            {
                this.networkChannelHelper = helper;
            }
            public int Id
            {
                get;
                set;
            }
            public void Handle(object sender, Packet packet)
            {
                networkChannelHelper.OnMessage((LuaPacket)packet);
            }
        }

        /// <summary>
        /// Set by Initialize and cleared by Shutdown; every event handler compares against it to
        /// ignore events that belong to other channels.
        /// </summary>
        private INetworkChannel m_NetworkChannel = null;
        private GameFramework.Event.IEventManager m_EventManager;
        public int PacketHeaderLength
        {
            get
            {
                return packetHeaderLength;
            }
        }

        /// <summary>
        /// Passed as the self argument to every Lua callback.
        /// </summary>
        LuaTable luaModule { get; set; }
        /// <summary>
        /// Protocol layouts keyed by command id: the server-to-client table drives decoding and
        /// handler registration, the client-to-server table drives encoding.
        /// </summary>
        private Dictionary<int, List<DataFormat>> m_S2C_Protocol = new Dictionary<int, List<DataFormat>>();
        private Dictionary<int, List<DataFormat>> m_C2S_Protocol = new Dictionary<int, List<DataFormat>>();

        /// <summary>
        /// Byte widths of the length prefix, command id, string length prefix and vector/map count
        /// prefix. Only 2 and 4 are acted on; with any other value nothing is written for that slot
        /// and the read value stays 0.
        /// </summary>
        private int packetHeaderLength;
        private int commandLength;
        /// <summary>
        /// When true, values are copied in host byte order as BitConverter produces them; when
        /// false, they are swapped to or from network (big-endian) order.
        /// </summary>
        private bool isLittleEndian;
        private int stringLength;
        private int mapLength;
        
        // 心跳
        private int heartBeatTimes;
        /// <summary>
        /// Handed to the channel as its heartbeat interval in Initialize; heartBeatTimes above is
        /// the miss count at which OnNetworkMissHeartBeat closes the channel.
        /// </summary>
        private int heartBeatInterval;

        /// <summary>
        /// Wire widths in bytes of the fixed-size numeric types; a float is written and read with
        /// INT_LENGTH.
        /// </summary>
        protected const int BYTE_LENGTH = 1;
        protected const int SHORT_LENGTH = 2;
        protected const int INT_LENGTH = 4;
        protected const int LONG_LENGTH = 8;

        /// <summary>
        /// Capacity of the single reusable write buffer; a packet that grows past it makes
        /// Buffer.BlockCopy throw ArgumentException during Serialize.
        /// </summary>
        public const int MaxPacketSize = 1024 * 16;
        /// <summary>
        /// writeBuffer and writeBufferIndex are shared by every Serialize call, so each call resets
        /// the index and copies its own bytes out before returning.
        /// </summary>
        private byte[] writeBuffer;
        private int writeBufferIndex;
        private byte[] headerBytes;

        /// <summary>
        /// Offset into the stream's underlying buffer for the current read; each Deserialize call
        /// resets it to 0, and every read helper advances it by the bytes it consumed.
        /// </summary>
        private int readBufferIndex;
        
        /// <summary>
        /// Either function may be null when the Lua module does not define it; their callers then
        /// skip the call.
        /// </summary>
        LuaFunction onMessage;
        LuaFunction sendHeartBeat;

        /// <summary>
        /// Every setting is read as a string field and converted, so non-numeric text makes Convert
        /// throw FormatException; littleEndian is read as an integer, where any nonzero value means
        /// true.
        /// </summary>
        public NetworkChannelLuaHelper(LuaTable luaModule)
        {
            m_EventManager = GameFrameworkEntry.GetModule<GameFramework.Event.IEventManager>();
            this.luaModule = luaModule;
            onMessage = luaModule.GetLuaFunction("OnMessage");
            sendHeartBeat = luaModule.GetLuaFunction("SendHeartBeat");

            packetHeaderLength = Convert.ToInt32(luaModule.GetStringField("packetHeaderLength"));
            commandLength = Convert.ToInt32(luaModule.GetStringField("commandLength"));
            isLittleEndian = Convert.ToBoolean(Convert.ToInt32(luaModule.GetStringField("littleEndian")));
            stringLength = Convert.ToInt32(luaModule.GetStringField("stringLength"));
            mapLength = Convert.ToInt32(luaModule.GetStringField("mapLength"));
            heartBeatTimes = Convert.ToInt32(luaModule.GetStringField("heartBeatTimes"));
            heartBeatInterval = Convert.ToInt32(luaModule.GetStringField("heartBeatInterval"));

            
            // Without a Protocol table the constructor stops here, so both layout tables stay
            // empty and the write buffer below is not allocated.
            LuaTable protocol = luaModule.GetTable<LuaTable>("Protocol");
            if (protocol == null)
            {
                Log.Error("C# NetWork dont find [Protocol] this key in Lua NetWork Obj !!!! ");
                return;
            }
            // Each entry is a table holding a numeric id and a struct layout; Dictionary.Add
            // throws ArgumentException if two entries share an id.
            var protocolS2C = protocol.GetTable<LuaTable>("S2C").ToDictTable();
            LuaTable data = null;
            foreach (DictionaryEntry pair in protocolS2C)
            {
                data = pair.Value as LuaTable;
                m_S2C_Protocol.Add(Convert.ToInt32(data.GetStringField("id")), LuaHelper.ToDataFormat(data.GetTable<LuaTable>("struct")));
            }

            var protocolC2S = protocol.GetTable<LuaTable>("C2S").ToDictTable();
            foreach (DictionaryEntry pair in protocolC2S)
            {
                data = pair.Value as LuaTable;
                m_C2S_Protocol.Add(Convert.ToInt32(data.GetStringField("id")), LuaHelper.ToDataFormat(data.GetTable<LuaTable>("struct")));
            }

            writeBuffer = new byte[MaxPacketSize];
            Array.Clear(writeBuffer, 0, MaxPacketSize);
        }

        /// <summary>
        /// Needs the constructor to have filled m_S2C_Protocol, because each server-to-client id
        /// present at this point gets its own handler routing to OnMessage.
        /// </summary>
        public void Initialize(INetworkChannel networkChannel)
        {
            m_NetworkChannel = networkChannel;
            foreach (int packetId in m_S2C_Protocol.Keys)
            {
                m_NetworkChannel.RegisterHandler(new LuaPacketHandler(this) { Id = packetId });
            }
            m_NetworkChannel.HeartBeatInterval = heartBeatInterval;
            // Each subscription here has a matching Unsubscribe in Shutdown with the same event id
            // and handler.
            m_EventManager.Subscribe(UnityGameFramework.Runtime.NetworkConnectedEventArgs.EventId, OnNetworkConnected);
            m_EventManager.Subscribe(UnityGameFramework.Runtime.NetworkClosedEventArgs.EventId, OnNetworkClosed);
            m_EventManager.Subscribe(UnityGameFramework.Runtime.NetworkSendPacketEventArgs.EventId, OnNetworkSendPacket);
            m_EventManager.Subscribe(UnityGameFramework.Runtime.NetworkMissHeartBeatEventArgs.EventId, OnNetworkMissHeartBeat);
            m_EventManager.Subscribe(UnityGameFramework.Runtime.NetworkErrorEventArgs.EventId, OnNetworkError);
            m_EventManager.Subscribe(UnityGameFramework.Runtime.NetworkCustomErrorEventArgs.EventId, OnNetworkCustomError);
        }
        /// <summary>
        /// Removes the six handlers Initialize added, so the event manager no longer calls into
        /// this instance.
        /// </summary>
        public void Shutdown()
        {
            m_EventManager.Unsubscribe(UnityGameFramework.Runtime.NetworkConnectedEventArgs.EventId, OnNetworkConnected);
            m_EventManager.Unsubscribe(UnityGameFramework.Runtime.NetworkClosedEventArgs.EventId, OnNetworkClosed);
            m_EventManager.Unsubscribe(UnityGameFramework.Runtime.NetworkSendPacketEventArgs.EventId, OnNetworkSendPacket);
            m_EventManager.Unsubscribe(UnityGameFramework.Runtime.NetworkMissHeartBeatEventArgs.EventId, OnNetworkMissHeartBeat);
            m_EventManager.Unsubscribe(UnityGameFramework.Runtime.NetworkErrorEventArgs.EventId, OnNetworkError);
            m_EventManager.Unsubscribe(UnityGameFramework.Runtime.NetworkCustomErrorEventArgs.EventId, OnNetworkCustomError);
            m_NetworkChannel = null;
        }


        /// <summary>
        /// Leaves building and sending the heartbeat to Lua, passing the module as self, and
        /// returns true in every case, including when no Lua SendHeartBeat exists.
        /// </summary>
        public bool SendHeartBeat()
        {
            if (sendHeartBeat != null)
            {
                sendHeartBeat.BeginPCall();
                sendHeartBeat.Push(this.luaModule);
                sendHeartBeat.PCall();
                sendHeartBeat.EndPCall();
            }
            return true;
        }

        /// <summary>
        /// Frame layout is length prefix, then command id, then the body fields in client-to-server
        /// layout order. The prefix and id slots are first filled with placeholder values so the
        /// body starts at the right offset. Both slots are overwritten once the total size is
        /// known.
        /// </summary>
        public byte[] Serialize<T>(T packet) where T : Packet
        {

            LuaPacket luaPacket = packet as LuaPacket;
            List<DataFormat> strust = null;
            if (m_C2S_Protocol.TryGetValue(luaPacket.Id, out strust))
            {
                // Restart at the buffer start; the previous call's bytes are simply overwritten.
                writeBufferIndex = 0;

                // 预留包大小信息的空间
                if (packetHeaderLength == SHORT_LENGTH) { writeShort(SHORT_LENGTH); }
                if (packetHeaderLength == INT_LENGTH) { writeInt(INT_LENGTH); }
                // 预留命令ID的空间
                if (commandLength == SHORT_LENGTH) { writeShort(SHORT_LENGTH); }
                if (commandLength == INT_LENGTH) { writeInt(INT_LENGTH); }
                writeLuaTable(luaPacket.strust, strust);
                #region 包头包含包体的大小
                // The stored length counts the whole frame, prefix and id included. Example: a
                // 2-byte prefix, 2-byte id and 10-byte body leave writeBufferIndex at 14, so 14 is
                // written at offset 0. With a 2-byte prefix, Convert.ToInt16 throws
                // OverflowException above 32767.
                if (packetHeaderLength == SHORT_LENGTH)
                {
                    headerBytes = BitConverter.GetBytes(isLittleEndian ? Convert.ToInt16(writeBufferIndex) : IPAddress.HostToNetworkOrder(Convert.ToInt16(writeBufferIndex)));
                    Buffer.BlockCopy(headerBytes, 0, writeBuffer, 0, headerBytes.Length);
                }
                else if (packetHeaderLength == INT_LENGTH)
                {
                    headerBytes = BitConverter.GetBytes(isLittleEndian ? writeBufferIndex : IPAddress.HostToNetworkOrder(writeBufferIndex));
                    Buffer.BlockCopy(headerBytes, 0, writeBuffer, 0, headerBytes.Length);
                }
                #endregion
                #region 写入命令ID
                // The id is written directly after the length prefix, at offset
                // packetHeaderLength.
                if (commandLength == SHORT_LENGTH)
                {
                    headerBytes = BitConverter.GetBytes(isLittleEndian ? Convert.ToInt16(luaPacket.Id) : IPAddress.HostToNetworkOrder(Convert.ToInt16(luaPacket.Id)));
                    Buffer.BlockCopy(headerBytes, 0, writeBuffer, packetHeaderLength, headerBytes.Length);
                }
                else if (commandLength == INT_LENGTH)
                {
                    headerBytes = BitConverter.GetBytes(isLittleEndian ? luaPacket.Id : IPAddress.HostToNetworkOrder(luaPacket.Id));
                    Buffer.BlockCopy(headerBytes, 0, writeBuffer, packetHeaderLength, headerBytes.Length);
                }
                #endregion
                // Copies out exactly the bytes written, since the next call reuses writeBuffer.
                byte[] bytes = new byte[writeBufferIndex];
                Buffer.BlockCopy(writeBuffer, 0, bytes, 0, bytes.Length);
                return bytes;
            }

            // An id without a client-to-server layout produces only a warning and a null result.
            Log.Warning("没找到需要序列化消息的格式 Id = {0}", luaPacket.Id);
            return null;
        }

        /// <summary>
        /// Reads the prefix from the start of the stream's underlying buffer, using GetBuffer
        /// rather than Position, then subtracts the prefix width. PacketLength is therefore command
        /// id plus body; a stored 14 with a 2-byte prefix gives 12. With any other prefix width
        /// PacketLength is 0.
        /// </summary>
        public IPacketHeader DeserializePacketHeader(MemoryStream source, out object customErrorData)
        {
            customErrorData = null;
            int length = 0;
            readBufferIndex = 0;
            if (packetHeaderLength == SHORT_LENGTH)
            {
                length = readShort(ref source) - SHORT_LENGTH;
            }
            else if (packetHeaderLength == INT_LENGTH)
            {
                length = readInt(ref source) - INT_LENGTH;
            }

            return new PacketHeader { PacketLength = length };
        }

        /// <summary>
        /// Expects the stream buffer to begin at the command id. It reads the id, then decodes the
        /// body with that id's server-to-client layout. An unknown id still yields a packet, with
        /// strustData left null and customErrorData holding a message.
        /// </summary>
        public Packet DeserializePacket(MemoryStream source, out object customErrorData)
        {
            customErrorData = null;
            int id = 0; // 命令ID
            readBufferIndex = 0;
            if (commandLength == SHORT_LENGTH)
            {
                id = readShort(ref source);
            }
            else if (commandLength == INT_LENGTH)
            {
                id = readInt(ref source);
            }

            LuaPacket packet = new LuaPacket(id);
            List<DataFormat> strust = null;
            if (m_S2C_Protocol.TryGetValue(packet.Id, out strust))
            {
                packet.strustData = readDictionary(ref source, strust);
            }
            else
            {
                customErrorData = packet.Id.ToString() + " not found protocol";
            }
            return packet;
        }
        /// <summary>
        /// Like every channel event handler below, this one drops events for other channels. It
        /// then calls the same-named Lua function with the module as self and the event args.
        /// </summary>
        private void OnNetworkConnected(object sender, GameEventArgs e)
        {

            UnityGameFramework.Runtime.NetworkConnectedEventArgs ne = (UnityGameFramework.Runtime.NetworkConnectedEventArgs)e;
            if (ne.NetworkChannel != m_NetworkChannel)
            {
                return;
            }
            luaModule.Call("OnNetworkConnected", luaModule, ne);
            Log.Info("Network channel '{0}' connected, local address '{1}:{2}', remote address '{3}:{4}'.", ne.NetworkChannel.Name, ne.NetworkChannel.LocalIPAddress, ne.NetworkChannel.LocalPort.ToString(), ne.NetworkChannel.RemoteIPAddress, ne.NetworkChannel.RemotePort.ToString());
        }
        private void OnNetworkClosed(object sender, GameEventArgs e)
        {
            UnityGameFramework.Runtime.NetworkClosedEventArgs ne = (UnityGameFramework.Runtime.NetworkClosedEventArgs)e;
            if (ne.NetworkChannel != m_NetworkChannel)
            {
                return;
            }
            luaModule.Call("OnNetworkClosed", luaModule, ne);
            Log.Info("Network channel '{0}' closed.", ne.NetworkChannel.Name);
        }
        private void OnNetworkSendPacket(object sender, GameEventArgs e)
        {
            UnityGameFramework.Runtime.NetworkSendPacketEventArgs ne = (UnityGameFramework.Runtime.NetworkSendPacketEventArgs)e;
            if (ne.NetworkChannel != m_NetworkChannel)
            {
                return;
            }
            luaModule.Call("OnNetworkSendPacket", luaModule, ne);
        }
        private void OnNetworkMissHeartBeat(object sender, GameEventArgs e)
        {
            UnityGameFramework.Runtime.NetworkMissHeartBeatEventArgs ne = (UnityGameFramework.Runtime.NetworkMissHeartBeatEventArgs)e;
            if (ne.NetworkChannel != m_NetworkChannel)
            {
                return;
            }

            luaModule.Call("OnNetworkMissHeartBeat", luaModule, ne);
            Log.Info("Network channel '{0}' miss heart beat '{1}' times.", ne.NetworkChannel.Name, ne.MissCount.ToString());

            // Lua is told about every miss, and the channel closes once MissCount reaches
            // heartBeatTimes. Example: with heartBeatTimes 3, misses 1 and 2 return here and the
            // third miss closes the channel.
            if (ne.MissCount < heartBeatTimes)
            {
                return;
            }

            ne.NetworkChannel.Close();
        }

        private void OnNetworkError(object sender, GameEventArgs e)
        {
            UnityGameFramework.Runtime.NetworkErrorEventArgs ne = (UnityGameFramework.Runtime.NetworkErrorEventArgs)e;
            if (ne.NetworkChannel != m_NetworkChannel)
            {
                return;
            }

            luaModule.Call("OnNetworkError", luaModule, ne);

            Log.Info("Network channel '{0}' error, error code is '{1}', error message is '{2}'.", ne.NetworkChannel.Name, ne.ErrorCode.ToString(), ne.ErrorMessage);
            // Unlike a missed heartbeat, any error closes the channel at once, after Lua has seen
            // it.
            ne.NetworkChannel.Close();
        }

        private void OnNetworkCustomError(object sender, GameEventArgs e)
        {
            UnityGameFramework.Runtime.NetworkCustomErrorEventArgs ne = (UnityGameFramework.Runtime.NetworkCustomErrorEventArgs)e;
            if (ne.NetworkChannel != m_NetworkChannel)
            {
                return;
            }
            // Only forwards to Lua; unlike OnNetworkError it leaves the channel open.
            luaModule.Call("OnNetworkCustomError", luaModule, ne);
        }

        /// <summary>
        /// Passes the id and the decoded dictionary to Lua's OnMessage with the module as self.
        /// </summary>
        private void OnMessage(LuaPacket packet)
        {
            if (onMessage != null)
            {
                onMessage.Call(luaModule, packet.Id, packet.strustData);
            }
        }

        /// <summary>
        /// Decodes a single scalar, used for map keys and values. Types outside its list, binary
        /// and struct-valued types included, consume nothing and return null; readDictionary takes
        /// that null as the signal to read a nested struct.
        /// </summary>
        private object readBaseType(ref MemoryStream data, string type)
        {
            object result = null;
            switch (type)
            {
                case "float":
                    result = readFloat(ref data);
                    break;
                case "int":
                    result = readInt(ref data);
                    break;
                case "uint":
                    result = readUInt(ref data);
                    break;
                case "short":
                    result = readShort(ref data);
                    break;
                case "ushort":
                    result = readUShort(ref data);
                    break;
                case "long":
                    result = readLong(ref data);
                    break;
                case "ulong":
                    result = readULong(ref data);
                    break;
                case "char":
                    result = readByte(ref data);
                    break;
                case "byte":
                    result = readSByte(ref data);
                    break;
                case "string":
                    result = readString(ref data);
                    break;
            }
            return result;
        }

        /// <summary>
        /// Walks the layout in order, each field consuming bytes from readBufferIndex, and keys the
        /// result by field name. A field whose type matches no case reads nothing and is absent
        /// from the result, so the layout must match the sender byte for byte.
        /// </summary>
        private Dictionary<object, object> readDictionary(ref MemoryStream data, List<DataFormat> strust)
        {
            int length;
            string fieldName = "";
            Dictionary<object, object> dic = new Dictionary<object, object>();
            foreach (DataFormat item in strust)
            {
                fieldName = item.name;
                switch (item.type)
                {
                    case "float":
                        dic[fieldName] = readFloat(ref data);
                        break;
                    case "int":
                        dic[fieldName] = readInt(ref data);
                        break;
                    case "uint":
                        dic[fieldName] = readUInt(ref data);
                        break;
                    case "short":
                        dic[fieldName] = readShort(ref data);
                        break;
                    case "ushort":
                        dic[fieldName] = readUShort(ref data);
                        break;
                    case "long":
                        dic[fieldName] = readLong(ref data);
                        break;
                    case "ulong":
                        dic[fieldName] = readULong(ref data);
                        break;
                    // char reads an unsigned byte and byte reads a signed one: 0xFF becomes 255 as
                    // char and -1 as byte.
                    case "char":
                        dic[fieldName] = readByte(ref data);
                        break;
                    case "byte":
                        dic[fieldName] = readSByte(ref data);
                        break;
                    case "binary":
                        dic[fieldName] = readBytes(ref data);
                        break;
                    case "string":
                        dic[fieldName] = readString(ref data);
                        break;
                    // Fixed-size array with no count on the wire; exactly item.length elements are
                    // read. Element dictionaries are keyed 1, 2, 3 and so on to match Lua's
                    // 1-based arrays.
                    case "array":
                        Dictionary<int, Dictionary<object, object>> arrayList = new Dictionary<int, Dictionary<object, object>>();
                        for (int i = 0; i < item.length; i++)
                        {
                            arrayList.Add(i + 1, readDictionary(ref data, item.strust));
                        }
                        dic[fieldName] = arrayList;
                        break;
                    // Count-prefixed list whose prefix width follows mapLength. checkReadLength
                    // rejects a count larger than the remaining byte count; a zero or negative
                    // count yields an empty list. A 4-byte count above int.MaxValue makes
                    // Convert.ToInt32 throw OverflowException.
                    case "vector":
                        length = 0;
                        if (mapLength == SHORT_LENGTH) { length = readShort(ref data); }
                        if (mapLength == INT_LENGTH) { length = Convert.ToInt32(readUInt(ref data)); }
                        if (length > 0) { checkReadLength(data, length); }
                        Dictionary<int, Dictionary<object, object>> vectorList = new Dictionary<int, Dictionary<object, object>>();
                        for (int i = 0; i < length; i++)
                        {
                            vectorList.Add(i + 1, readDictionary(ref data, item.strust));
                        }
                        dic[fieldName] = vectorList;
                        break;
                    // Count-prefixed key/value pairs, with the same count rules as vector and keys
                    // always scalar; a repeated key makes Dictionary.Add throw ArgumentException.
                    case "map":
                        length = 0;
                        if (mapLength == SHORT_LENGTH) { length = readShort(ref data); }
                        if (mapLength == INT_LENGTH) { length = Convert.ToInt32(readUInt(ref data)); }
                        if (length > 0) { checkReadLength(data, length); }
                        Dictionary<object, object> mapDic = new Dictionary<object, object>();
                        for (int i = 0; i < length; i++)
                        {
                            object mapKey = readBaseType(ref data, item.keyType);
                            object mapValue = readBaseType(ref data, item.valueType);
                            // readBaseType returns null only when valueType is not a scalar name,
                            // so the value is then read as a nested struct using item.strust.
                            if (mapValue == null) { mapDic.Add(mapKey, readDictionary(ref data, item.strust)); }
                            else { mapDic.Add(mapKey, mapValue); }
                        }
                        dic[fieldName] = mapDic;
                        break;
                }
            }
            return dic;
        }

        /// <summary>
        /// Every read helper reads at readBufferIndex from GetBuffer() and never uses or moves
        /// stream.Position; fixed-size reads rely on BitConverter, which throws if the array ends
        /// first.
        /// </summary>
        private int readInt(ref MemoryStream stream)
        {
            int value = BitConverter.ToInt32(stream.GetBuffer(), readBufferIndex);
            readBufferIndex += INT_LENGTH;
            return isLittleEndian ? value : IPAddress.NetworkToHostOrder(value);
        }

        /// <summary>
        /// The four bytes are reinterpreted as an int for the swap, since NetworkToHostOrder has no
        /// float overload, then converted back to a float.
        /// </summary>
        private float readFloat(ref MemoryStream stream)
        {
            float value = BitConverter.ToSingle(stream.GetBuffer(), readBufferIndex);
            readBufferIndex += INT_LENGTH;
            return isLittleEndian ? value : BitConverter.Int32BitsToSingle(IPAddress.NetworkToHostOrder(BitConverter.SingleToInt32Bits(value)));
        }

        /// <summary>
        /// The unsigned readers cast to the signed type for the swap and back again, which keeps
        /// the bit pattern unchanged.
        /// </summary>
        private uint readUInt(ref MemoryStream stream)
        {
            uint value = BitConverter.ToUInt32(stream.GetBuffer(), readBufferIndex);
            readBufferIndex += INT_LENGTH;
            return isLittleEndian ? value : (uint)IPAddress.NetworkToHostOrder((int)value);
        }

        private short readShort(ref MemoryStream stream)
        {
            short value = BitConverter.ToInt16(stream.GetBuffer(), readBufferIndex);
            readBufferIndex += SHORT_LENGTH;
            return isLittleEndian ? value : IPAddress.NetworkToHostOrder(value);
        }

        private ushort readUShort(ref MemoryStream stream)
        {
            ushort value = BitConverter.ToUInt16(stream.GetBuffer(), readBufferIndex);
            readBufferIndex += SHORT_LENGTH;
            return isLittleEndian ? value : (ushort)IPAddress.NetworkToHostOrder((short)value);
        }

        private long readLong(ref MemoryStream stream)
        {
            long value = BitConverter.ToInt64(stream.GetBuffer(), readBufferIndex);
            readBufferIndex += LONG_LENGTH;
            return isLittleEndian ? value : IPAddress.NetworkToHostOrder(value);
        }

        private ulong readULong(ref MemoryStream stream)
        {
            ulong value = BitConverter.ToUInt64(stream.GetBuffer(), readBufferIndex);
            readBufferIndex += LONG_LENGTH;
            return isLittleEndian ? value : (ulong)IPAddress.NetworkToHostOrder((long)value);
        }

        private int readByte(ref MemoryStream stream)
        {
            byte value = stream.GetBuffer()[readBufferIndex];
            readBufferIndex += BYTE_LENGTH;
            return value;
        }

        private int readSByte(ref MemoryStream stream)
        {
            sbyte value = ((sbyte)stream.GetBuffer()[readBufferIndex]);
            readBufferIndex += BYTE_LENGTH;
            return value;
        }

        /// <summary>
        /// Binary data always carries a 4-byte int length prefix, whatever stringLength is;
        /// writeBytes writes it the same way.
        /// </summary>
        private byte[] readBytes(ref MemoryStream stream)
        {
            int length = readInt(ref stream);
            checkReadLength(stream, length);
            byte[] value = new byte[length];
            Buffer.BlockCopy(stream.GetBuffer(), readBufferIndex, value, 0, length);
            readBufferIndex += length;
            return value;
        }

        /// <summary>
        /// The prefix width follows stringLength and gives the UTF-8 byte count, not the character
        /// count. With any width other than 2 or 4 the length is 0 and the result is an empty
        /// string.
        /// </summary>
        private string readString(ref MemoryStream stream)
        {
            int length = 0;
            if (stringLength == SHORT_LENGTH) { length = readShort(ref stream); }
            if (stringLength == INT_LENGTH) { length = readInt(ref stream); }
            checkReadLength(stream, length);
            string value = Encoding.UTF8.GetString(stream.GetBuffer(), readBufferIndex, length);
            readBufferIndex += length;
            return value;
        }

        /// <summary>
        /// Bounds are checked against stream.Length rather than the buffer size. Example: Length 20
        /// and readBufferIndex 16 leave 4 bytes, so a length of 6 throws InvalidDataException.
        /// </summary>
        private void checkReadLength(MemoryStream stream, int length)
        {
            if (length < 0 || length > stream.Length - readBufferIndex)
            {
                throw new InvalidDataException(string.Format("Invalid length {0} at offset {1}.", length, readBufferIndex));
            }
        }

        /// <summary>
        /// Mirror of readDictionary: writes each layout field, looked up by name in the Lua table,
        /// in layout order. Array elements go out with no count, while vector and map elements
        /// follow a mapLength-wide count, all in ToDictTable's enumeration order.
        /// </summary>
        private void writeLuaTable(LuaTable data, List<DataFormat> strust)
        {
            object source = null;
            foreach (DataFormat prop in strust)
            {
                source = data[prop.name];
                switch (prop.type)
                {
                    // The byte array is fetched again by field name with GetTable rather than
                    // taken from source.
                    case "binary":
                        writeBytes(data.GetTable<byte[]>(prop.name));
                        break;
                    case "array":
                        var array = (source as LuaTable).ToDictTable();
                        foreach (DictionaryEntry pair in array)
                        {
                            writeLuaTable(pair.Value as LuaTable, prop.strust);
                        }
                        break;
                    case "vector":
                        // The count is the table's Length, while the elements written are those
                        // ToDictTable enumerates.
                        int length = (source as LuaTable).Length;
                        if (mapLength == SHORT_LENGTH) { writeShort(Convert.ToInt16(length)); }
                        if (mapLength == INT_LENGTH) { writeInt(length); }
                        var vector = (source as LuaTable).ToDictTable();
                        foreach (DictionaryEntry pair in vector)
                        {
                            writeLuaTable(pair.Value as LuaTable, prop.strust);
                        }
                        break;
                    case "map":
                        var map = (source as LuaTable).ToDictTable();
                        if (mapLength == SHORT_LENGTH) { writeShort(Convert.ToInt16(map.Count)); }
                        if (mapLength == INT_LENGTH) { writeInt(map.Count); }
                        foreach (DictionaryEntry pair in map)
                        {
                            writeBaseType(pair.Key, prop.keyType);
                            // If valueType is a scalar, writeBaseType writes it and returns true;
                            // otherwise the value is written as a nested struct, the same rule
                            // readDictionary uses when decoding.
                            if (!writeBaseType(pair.Value, prop.valueType)) { writeLuaTable(pair.Value as LuaTable, prop.strust); }
                        }
                        break;
                    // Scalars and any unrecognized type go through writeBaseType; an unrecognized
                    // type writes nothing.
                    default:
                        writeBaseType(source, prop.type);
                        break;
                }
            }
        }

        /// <summary>
        /// Converts the Lua value with Convert, so doubles are rounded to integer types and
        /// out-of-range values throw OverflowException. Returns false only when type is not a
        /// scalar name.
        /// </summary>
        private bool writeBaseType(object source, string type)
        {
            switch (type)
            {
                case "float":
                    writeFloat(Convert.ToSingle(source));
                    break;
                case "int":
                    writeInt(Convert.ToInt32(source));
                    break;
                case "uint":
                    writeUint(Convert.ToUInt32(source));
                    break;
                case "short":
                    writeShort(Convert.ToInt16(source));
                    break;
                case "ushort":
                    writeUshort(Convert.ToUInt16(source));
                    break;
                case "long":
                    writeLong(Convert.ToInt64(source));
                    break;
                case "ulong":
                    writeUlong(Convert.ToUInt64(source));
                    break;
                case "char":
                    writeByte(Convert.ToByte(source));
                    break;
                case "byte":
                    writeSByte(Convert.ToSByte(source));
                    break;
                case "string":
                    writeString(source.ToString());
                    break;
                default:
                    return false;
            }
            return true;
        }

        private void writeByte(byte value)
        {
            Buffer.BlockCopy(new byte[] { value }, 0, writeBuffer, writeBufferIndex, BYTE_LENGTH);
            writeBufferIndex += BYTE_LENGTH;
        }

        private void writeSByte(sbyte value)
        {
            Buffer.BlockCopy(new sbyte[] { value }, 0, writeBuffer, writeBufferIndex, BYTE_LENGTH);
            writeBufferIndex += BYTE_LENGTH;
        }

        /// <summary>
        /// A 4-byte length prefix followed by the raw bytes, matching readBytes.
        /// </summary>
        private void writeBytes(byte[] value)
        {
            writeInt(value.Length);
            Buffer.BlockCopy(value, 0, writeBuffer, writeBufferIndex, value.Length);
            writeBufferIndex += value.Length;
        }

        /// <summary>
        /// Swaps the float through its int bit pattern, the reverse of readFloat.
        /// </summary>
        private void writeFloat(float value)
        {
            byte[] writeData = BitConverter.GetBytes(isLittleEndian ? BitConverter.SingleToInt32Bits(value) : IPAddress.HostToNetworkOrder(BitConverter.SingleToInt32Bits(value)));
            Buffer.BlockCopy(writeData, 0, writeBuffer, writeBufferIndex, INT_LENGTH);
            writeBufferIndex += INT_LENGTH;
        }

        private void writeShort(short value)
        {
            byte[] writeData = BitConverter.GetBytes(isLittleEndian ? value : IPAddress.HostToNetworkOrder(value));
            Buffer.BlockCopy(writeData, 0, writeBuffer, writeBufferIndex, SHORT_LENGTH);
            writeBufferIndex += SHORT_LENGTH;
        }

        /// <summary>
        /// Unsigned values are written through their signed counterparts with a bit-preserving
        /// cast, so 65535 goes out as the bytes of -1.
        /// </summary>
        private void writeUshort(ushort value)
        {
            writeShort((short)value);
        }

        private void writeInt(int value)
        {
            byte[] writeData = BitConverter.GetBytes(isLittleEndian ? value : IPAddress.HostToNetworkOrder(value));
            Buffer.BlockCopy(writeData, 0, writeBuffer, writeBufferIndex, INT_LENGTH);
            writeBufferIndex += INT_LENGTH;
        }

        private void writeUint(uint value)
        {
            writeInt((int)value);
        }

        private void writeLong(long value)
        {
            byte[] writeData = BitConverter.GetBytes(isLittleEndian ? value : IPAddress.HostToNetworkOrder(value));
            Buffer.BlockCopy(writeData, 0, writeBuffer, writeBufferIndex, LONG_LENGTH);
            writeBufferIndex += LONG_LENGTH;
        }

        private void writeUlong(ulong value)
        {
            writeLong((long)value);
        }

        /// <summary>
        /// The prefix holds the UTF-8 byte count, so "é" gets a prefix of 2. With a 2-byte prefix,
        /// more than 32767 bytes make Convert.ToInt16 throw OverflowException.
        /// </summary>
        private void writeString(string value)
        {
            byte[] writeData = Encoding.UTF8.GetBytes(value);
            int length = writeData.Length;
            if (stringLength == SHORT_LENGTH) { writeShort(Convert.ToInt16(length)); }
            if (stringLength == INT_LENGTH) { writeInt(length); }
            Buffer.BlockCopy(writeData, 0, writeBuffer, writeBufferIndex, writeData.Length);
            writeBufferIndex += writeData.Length;
        }
    }
}
