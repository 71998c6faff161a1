/*
 * Connects a framework network channel to a Lua module. The constructor reads the framing settings
 * and the protocol id lists from the Lua table. Initialize registers one handler for each
 * server-to-client id and subscribes to channel events, and Shutdown removes those subscriptions.
 * Serialize frames an outgoing LuaPacket as a length field, a command id and the raw body in the
 * configured byte order, and DeserializePacketHeader and DeserializePacket undo that framing.
 * Received packets and channel events go to Lua functions of the same name, with the module table
 * as the first argument. Writes share writeBuffer and writeBufferIndex, and reads share
 * readBufferIndex, so calls on one instance must not overlap.
 */
using GameFramework.Event;
using LuaInterface;
using System;
using System.Collections;
using System.Collections.Generic;
using System.Net;
using System.Runtime.Serialization;
using System.Runtime.Serialization.Formatters.Binary;
using System.Text;
using UnityGameFramework.Runtime;

namespace GameFramework.Network {
	public class NetworkChannelProtobufLuaHelper : INetworkChannelHelper {

		private INetworkChannel m_NetworkChannel = null;
		private IEventManager m_EventManager = null;

		/// <summary>
		/// Command ids come from the Id fields under Protocol.S2C and Protocol.C2S.
		/// DeserializePacket accepts only ids in S2C_ProtocolIds, and Serialize frames only ids in
		/// C2S_ProtocolIds.
		/// </summary>
		private List<int> S2C_ProtocolIds = new List<int>();
		private List<int> C2S_ProtocolIds = new List<int> ();

		/// <summary>
		/// Width in bytes of the leading length field. Only 2 and 4 are handled: with any other
		/// value Serialize writes no length field and DeserializePacketHeader reports a
		/// PacketLength of 0.
		/// </summary>
		private int packetHeaderLength;
		/// <summary>
		/// Width in bytes of the command id that follows the length field. Only 2 and 4 are
		/// handled, and the id is written at offset packetHeaderLength.
		/// </summary>
		private int commandLength;
		/// <summary>
		/// When false, every integer field is swapped with the IPAddress host/network order
		/// helpers, so it is big-endian on the wire. When true, bytes are used as BitConverter lays
		/// them out, with no swap.
		/// </summary>
		private bool isLittleEndian;
		/// <summary>
		/// Width of the length prefix used by readString and writeString.
		/// </summary>
		private int stringLength;
		private int mapLength;
		private int heartBeatInterval;

		/// <summary>
		/// Size of writeBuffer. A frame longer than this makes Buffer.BlockCopy throw an
		/// ArgumentException.
		/// </summary>
		public const int MaxPacketSize = 8192;

		/// <summary>
		/// writeBuffer is reused by every Serialize call. writeBufferIndex is the next write
		/// position, and once a frame is built it is also the frame's total length.
		/// </summary>
		private byte[] writeBuffer;
		private int writeBufferIndex;

		private byte[] headerBytes;
		/// <summary>
		/// Offset into the underlying array of the stream being read. Each Deserialize method
		/// resets it to 0, so reads always start at the beginning of that array.
		/// </summary>
		private int readBufferIndex;

		private LuaFunction onMessage;
		private LuaFunction sendHeartBeat;

		public int PacketHeaderLength {
			get {
				return packetHeaderLength;
			}
		}

		private LuaTable luaModule { get; set; }

		protected const int BYTE_LENGTH = 1;
		protected const int SHORT_LENGTH = 2;
		protected const int INT_LENGTH = 4;
		protected const int LONG_LENGTH = 8;

		/// <summary>
		/// Each numeric setting is read as a string field and passed through Convert. littleEndian
		/// is converted to an int first, so 0 means false and any other number means true.
		/// </summary>
		public NetworkChannelProtobufLuaHelper (LuaTable luaModule) {
			m_EventManager = GameFrameworkEntry.GetModule<IEventManager>();
			this.luaModule = luaModule;

			onMessage = luaModule.GetLuaFunction("OnMessage");
			sendHeartBeat = luaModule.GetLuaFunction("SendHeartBeat");

			packetHeaderLength = Convert.ToInt32(luaModule.GetStringField("packetHeaderLength"));
			commandLength = Convert.ToInt32(luaModule.GetStringField("commandLength"));
			isLittleEndian = Convert.ToBoolean(Convert.ToInt32(luaModule.GetStringField("littleEndian")));
			stringLength = Convert.ToInt32(luaModule.GetStringField("stringLength"));
			mapLength = Convert.ToInt32(luaModule.GetStringField("mapLength"));
			heartBeatInterval = Convert.ToInt32(luaModule.GetStringField("heartBeatInterval"));
			LuaTable protocolLuaTable = luaModule.GetTable<LuaTable>("Protocol");
			// Without a Protocol table the constructor stops here, leaving both id lists empty and
			// writeBuffer null. Serialize then returns null for every packet, and
			// DeserializePacket rejects every id.
			if (protocolLuaTable == null) {
				Log.Error("C# NetWork dont find [Protocol] this key in Lua NetWork Obj !!!! ");
				return;
			}

			LuaTable model = null;
			// Every entry under C2S, and under S2C below, must be a table with an Id field. The
			// entry keys themselves are ignored.
			foreach (DictionaryEntry item in protocolLuaTable.GetTable<LuaTable>("C2S").ToDictTable()) {
				model = item.Value as LuaTable;
				C2S_ProtocolIds.Add(Convert.ToInt32(model.GetStringField("Id")));
			}

			foreach (DictionaryEntry item in protocolLuaTable.GetTable<LuaTable>("S2C").ToDictTable()) {
				model = item.Value as LuaTable;
				S2C_ProtocolIds.Add(Convert.ToInt32(model.GetStringField("Id")));
			}

			writeBuffer = new byte[MaxPacketSize];
			writeBuffer.Initialize();
		}

		/// <summary>
		/// Each S2C id gets its own ProtobufPacketHandler, and they all forward to OnMessage, so
		/// Lua has to dispatch on packet.Id. The six subscriptions here match the six removals in
		/// Shutdown.
		/// </summary>
		public void Initialize (INetworkChannel networkChannel) {
			m_NetworkChannel = networkChannel;
			foreach (int id in S2C_ProtocolIds) {
				m_NetworkChannel.RegisterHandler(new ProtobufPacketHandler(this) { Id = id });
			}
			m_NetworkChannel.HeartBeatInterval = heartBeatInterval;

			m_EventManager.Subscribe(UnityGameFramework.Runtime.NetworkConnectedEventArgs.EventId, OnNetworkConnected);
			m_EventManager.Subscribe(UnityGameFramework.Runtime.NetworkClosedEventArgs.EventId, OnNetworkClosed);
			m_EventManager.Subscribe(UnityGameFramework.Runtime.NetworkSendPacketEventArgs.EventId, OnNetworkSendPacket);
			m_EventManager.Subscribe(UnityGameFramework.Runtime.NetworkMissHeartBeatEventArgs.EventId, OnNetworkMissHeartBeat);
			m_EventManager.Subscribe(UnityGameFramework.Runtime.NetworkErrorEventArgs.EventId, OnNetworkError);
			m_EventManager.Subscribe(UnityGameFramework.Runtime.NetworkCustomErrorEventArgs.EventId, OnNetworkCustomError);
		}

		public void Shutdown () {
			m_EventManager.Unsubscribe(UnityGameFramework.Runtime.NetworkConnectedEventArgs.EventId, OnNetworkConnected);
			m_EventManager.Unsubscribe(UnityGameFramework.Runtime.NetworkClosedEventArgs.EventId, OnNetworkClosed);
			m_EventManager.Unsubscribe(UnityGameFramework.Runtime.NetworkSendPacketEventArgs.EventId, OnNetworkSendPacket);
			m_EventManager.Unsubscribe(UnityGameFramework.Runtime.NetworkMissHeartBeatEventArgs.EventId, OnNetworkMissHeartBeat);
			m_EventManager.Unsubscribe(UnityGameFramework.Runtime.NetworkErrorEventArgs.EventId, OnNetworkError);
			m_EventManager.Unsubscribe(UnityGameFramework.Runtime.NetworkCustomErrorEventArgs.EventId, OnNetworkCustomError);

			// After this, the channel check in every event handler compares against null.
			m_NetworkChannel = null;
		}

		/// <summary>
		/// Returns true whether or not the Lua module defines SendHeartBeat. Any heartbeat packet
		/// is produced by that Lua function, which is called with the module table.
		/// </summary>
		public bool SendHeartBeat () {
			if (sendHeartBeat != null) {
				sendHeartBeat.BeginPCall();
				sendHeartBeat.Push(luaModule);
				sendHeartBeat.PCall();
				sendHeartBeat.EndPCall();
			}

			return true;
		}

		/// <summary>
		/// Called by every ProtobufPacketHandler. Invokes Lua OnMessage(module, packet) through a
		/// protected call, and does nothing if the module lacks that function.
		/// </summary>
		private void OnMessage (LuaPacket packet) {
			if (onMessage != null) {
				onMessage.BeginPCall();
				onMessage.Push(luaModule);
				onMessage.Push(packet);
				onMessage.PCall();
				onMessage.EndPCall();
			}
		}

		private byte[] ObjectToByteArray(object obj) {
			if (obj == null) {
				return null;
			}

			using (System.IO.MemoryStream ms = new System.IO.MemoryStream()) {
				BinaryFormatter formatter = new BinaryFormatter();
				formatter.Serialize(ms, obj);
				return ms.GetBuffer();
			}
		}

		/// <summary>
		/// The binder throws SerializationException for any type outside SafeTypeBinder's list, so
		/// only primitives, strings, decimals, DateTimes, and arrays or List&lt;&gt; of these can
		/// be read back.
		/// </summary>
		public object BytesToObject(byte[] bytes) {
			using (System.IO.MemoryStream ms = new System.IO.MemoryStream(bytes)) {
				BinaryFormatter formatter = new BinaryFormatter();
				formatter.Binder = new SafeTypeBinder();
				return formatter.Deserialize(ms);
			}
		}

		/// <summary>
		/// Writes each byte as a space followed by two uppercase hex digits, so {0x0A, 0xFF} gives
		/// " 0A FF". Null gives "".
		/// </summary>
		public static string byteToHexStr(byte[] bytes) {
			
			string returnStr = "";
			if (bytes != null)    
			{
				for (int i = 0; i < bytes.Length; i++)         
				{
					returnStr += " " + bytes[i].ToString("X2");           
				}      
			}       
			return returnStr;  
		}

		/// <summary>
		/// Parses each pair of hex digits into a byte, so "0AFF" yields 10 and 255. It runs lazily,
		/// so a bad pair or an odd final character throws only while the result is being
		/// enumerated.
		/// </summary>
		public IEnumerable<byte> GetBytesFromByteString(string s) {
			for (int index = 0; index < s.Length; index += 2)
				yield return Convert.ToByte(s.Substring(index, 2), 16);
		}

		/// <summary>
		/// The packet must be a LuaPacket. Example with 2-byte length, 2-byte id, big-endian and a
		/// 10-byte body: two placeholders fill bytes 0–3, the body fills bytes 4–13, and
		/// writeBufferIndex ends at 14. The length is overwritten as 00 0E and the id is written at
		/// offset 2. Ids not in C2S_ProtocolIds give null.
		/// </summary>
		public byte[] Serialize<T>(T packet) where T : Packet {
			LuaPacket luaPacket = packet as LuaPacket;

			if (C2S_ProtocolIds.Contains(luaPacket.Id)) {
				writeBufferIndex = 0;
				
				// The placeholders reserve the length and id fields so the body lands right after
				// them. Both fields are overwritten once the total size is known.
				if (packetHeaderLength == SHORT_LENGTH) { writeShort(SHORT_LENGTH); }
				else if (packetHeaderLength == INT_LENGTH) { writeInt(INT_LENGTH); }

				if (commandLength == SHORT_LENGTH) { writeShort(SHORT_LENGTH); }
				else if (commandLength == INT_LENGTH) { writeInt(INT_LENGTH); }

				writeBytes(luaPacket.buffer);

				// The length field counts the whole frame, including itself and the id field.
				if (packetHeaderLength == SHORT_LENGTH) {
					headerBytes = BitConverter.GetBytes(isLittleEndian ? Convert.ToInt16(writeBufferIndex) : IPAddress.HostToNetworkOrder(Convert.ToInt16(writeBufferIndex)));
					Buffer.BlockCopy(headerBytes, 0, writeBuffer, 0, headerBytes.Length);
				}
				else if (packetHeaderLength == INT_LENGTH) {
					headerBytes = BitConverter.GetBytes(isLittleEndian ? writeBufferIndex : IPAddress.HostToNetworkOrder(writeBufferIndex));
					Buffer.BlockCopy(headerBytes, 0, writeBuffer, 0, headerBytes.Length);
				}


				// With a 2-byte id field, Convert.ToInt16 throws OverflowException for an id above
				// 32767.
				if (commandLength == SHORT_LENGTH) {
					headerBytes = BitConverter.GetBytes(isLittleEndian ? Convert.ToInt16(luaPacket.Id) : IPAddress.HostToNetworkOrder(Convert.ToInt16(luaPacket.Id)));
					Buffer.BlockCopy(headerBytes, 0, writeBuffer, packetHeaderLength, headerBytes.Length);
				}
				else if (commandLength == INT_LENGTH) {
					headerBytes = BitConverter.GetBytes(isLittleEndian ? luaPacket.Id : IPAddress.HostToNetworkOrder(luaPacket.Id));
					Buffer.BlockCopy(headerBytes, 0, writeBuffer, packetHeaderLength, headerBytes.Length);
				}

				// Copies into an exact-length array, so the result stays independent of
				// writeBuffer, which the next Serialize call overwrites.
				byte[] bytes = new byte[writeBufferIndex];
				Buffer.BlockCopy(writeBuffer, 0, bytes, 0, bytes.Length);
				return bytes;
			}
			else {
				return null;
			}
		}

		/// <summary>
		/// Reads the length field from the start of the stream's underlying array, because
		/// GetBuffer ignores Position. It subtracts the field's own width, so PacketLength counts
		/// only the id and body: a field of 14 with a 2-byte header gives 12.
		/// </summary>
		public IPacketHeader DeserializePacketHeader(System.IO.MemoryStream source, out object customErrorData) {
			customErrorData = null;
			int packetLength = 0;
			readBufferIndex = 0;

			if (packetHeaderLength == SHORT_LENGTH) {
				packetLength = readShort(ref source) - SHORT_LENGTH;
			}
			else if (packetHeaderLength == INT_LENGTH) {
				packetLength = readInt(ref source) - INT_LENGTH;
			}

			return new PacketHeader {
				PacketLength = packetLength
			};
		}

		/// <summary>
		/// Expects the stream to start at the command id. The id is read from offset 0, and the
		/// body is the remaining source.Length - commandLength bytes. Unknown ids log a warning and
		/// return null.
		/// </summary>
		public Packet DeserializePacket(System.IO.MemoryStream source, out object customErrorData) {
			customErrorData = null;
			int id = 0;
			readBufferIndex = 0;

			//取出包头 包Id
			if (commandLength == SHORT_LENGTH) {
				id = readShort(ref source);
			} else if(commandLength == INT_LENGTH) {
				id = readInt(ref source);
			}

			LuaPacket packet = new LuaPacket(id);

			if (S2C_ProtocolIds.Contains(packet.Id)) {
				packet.buffer = readBytes(ref source, (int)source.Length - commandLength);
			}
			else {
				Log.Warning(string.Format("can not Deserialize  Packet, Id = {0} ", packet.Id));
				return null;
			}
			return packet;
		}

		/// <summary>
		/// Each event handler ignores events from other channels, then calls the Lua function of
		/// the same name with (module, event args).
		/// </summary>
		private void OnNetworkConnected (object sender, GameFramework.Event.GameEventArgs e) {
			UnityGameFramework.Runtime.NetworkConnectedEventArgs ne = (UnityGameFramework.Runtime.NetworkConnectedEventArgs)e;
			if (ne.NetworkChannel != m_NetworkChannel) {
				return;
			}

			luaModule.Call<LuaTable, UnityGameFramework.Runtime.NetworkConnectedEventArgs>("OnNetworkConnected", luaModule, ne);
			Log.Info("Network channel '{0}' connected, local address '{1}:{2}', remote address '{3}:{4}'.", ne.NetworkChannel.Name, ne.NetworkChannel.LocalIPAddress, ne.NetworkChannel.LocalPort.ToString(), ne.NetworkChannel.RemoteIPAddress, ne.NetworkChannel.RemotePort.ToString());
		}

		private void OnNetworkClosed (object sender, GameFramework.Event.GameEventArgs e) {
			UnityGameFramework.Runtime.NetworkClosedEventArgs ne = (UnityGameFramework.Runtime.NetworkClosedEventArgs)e;
			if (ne.NetworkChannel != m_NetworkChannel) {
				return;
			}

			luaModule.Call<LuaTable, UnityGameFramework.Runtime.NetworkClosedEventArgs>("OnNetworkClosed", luaModule, ne);
			Log.Info("Network channel '{0}' closed.", ne.NetworkChannel.Name);
		}

		private void OnNetworkSendPacket (object sender, GameFramework.Event.GameEventArgs e) {
			UnityGameFramework.Runtime.NetworkSendPacketEventArgs ne = (UnityGameFramework.Runtime.NetworkSendPacketEventArgs)e;
			if (ne.NetworkChannel != m_NetworkChannel) {
				return;
			}

			luaModule.Call<LuaTable, UnityGameFramework.Runtime.NetworkSendPacketEventArgs>("OnNetworkSendPacket", luaModule, ne);
		}

		private void OnNetworkMissHeartBeat (object sender, GameFramework.Event.GameEventArgs e) {
			UnityGameFramework.Runtime.NetworkMissHeartBeatEventArgs ne = (UnityGameFramework.Runtime.NetworkMissHeartBeatEventArgs)e;
			if (ne.NetworkChannel != m_NetworkChannel) {
				return;
			}

			luaModule.Call<LuaTable, UnityGameFramework.Runtime.NetworkMissHeartBeatEventArgs>("OnNetworkMissHeartBeat", luaModule, ne);
			Log.Info("Network channel '{0}' miss heart beat '{1}' times.", ne.NetworkChannel.Name, ne.MissCount.ToString());

			// A MissCount of 1 is only reported. At 2 or more, the channel is closed.
			if (ne.MissCount < 2) {
				return;
			}

			ne.NetworkChannel.Close();
		}

		private void OnNetworkError (object sender, GameFramework.Event.GameEventArgs e) {
			UnityGameFramework.Runtime.NetworkErrorEventArgs ne = (UnityGameFramework.Runtime.NetworkErrorEventArgs)e;
			if (ne.NetworkChannel != m_NetworkChannel) {
				return;
			}

			luaModule.Call<LuaTable, UnityGameFramework.Runtime.NetworkErrorEventArgs>("OnNetworkError", luaModule, ne);
			Log.Info("Network channel '{0}' error, error code is '{1}', error message is '{2}'.", ne.NetworkChannel.Name, ne.ErrorCode.ToString(), ne.ErrorMessage);
			// The channel is closed on every error, after Lua has been notified and the error
			// logged.
			ne.NetworkChannel.Close();
		}

		private void OnNetworkCustomError (object sender, GameFramework.Event.GameEventArgs e) {
			UnityGameFramework.Runtime.NetworkCustomErrorEventArgs ne = (UnityGameFramework.Runtime.NetworkCustomErrorEventArgs)e;
			if (ne.NetworkChannel != m_NetworkChannel) {
				return;
			}

			luaModule.Call<LuaTable, UnityGameFramework.Runtime.NetworkCustomErrorEventArgs>("OnNetworkCustomError", luaModule, ne);
		}

		/// <summary>
		/// Each read helper takes the value at readBufferIndex in the stream's underlying array,
		/// advances the index by the value's width, and swaps to host order unless isLittleEndian
		/// is set.
		/// </summary>
		private int readInt(ref System.IO.MemoryStream stream) {
			int value = BitConverter.ToInt32(stream.GetBuffer(), readBufferIndex);
			readBufferIndex += INT_LENGTH;
			return isLittleEndian ? value : IPAddress.NetworkToHostOrder(value);
		}

		private float readFloat(ref System.IO.MemoryStream stream) {
			float value = BitConverter.ToSingle(stream.GetBuffer(), readBufferIndex);
			readBufferIndex += INT_LENGTH;
			return value;
		}

		/// <summary>
		/// The unsigned readers swap through the signed overload. The cast keeps the bit pattern,
		/// so 0xFFFFFFFF comes back unchanged.
		/// </summary>
		private uint readUInt(ref System.IO.MemoryStream stream) {
			uint value = BitConverter.ToUInt32(stream.GetBuffer(), readBufferIndex);
			readBufferIndex += INT_LENGTH;
			return isLittleEndian ? value : (uint)IPAddress.NetworkToHostOrder((int)value);
		}

		private short readShort(ref System.IO.MemoryStream stream) {
			short value = BitConverter.ToInt16(stream.GetBuffer(), readBufferIndex);
			readBufferIndex += SHORT_LENGTH;
			return isLittleEndian ? value : IPAddress.NetworkToHostOrder(value);
		}

		private ushort readUShort(ref System.IO.MemoryStream stream) {
			ushort value = BitConverter.ToUInt16(stream.GetBuffer(), readBufferIndex);
			readBufferIndex += SHORT_LENGTH;
			return isLittleEndian ? value : (ushort)IPAddress.NetworkToHostOrder((short)value);
		}

		private long readLong(ref System.IO.MemoryStream stream) {
			long value = BitConverter.ToInt64(stream.GetBuffer(), readBufferIndex);
			readBufferIndex += LONG_LENGTH;
			return isLittleEndian ? value : IPAddress.NetworkToHostOrder(value);
		}

		private ulong readULong(ref System.IO.MemoryStream stream) {
			ulong value = BitConverter.ToUInt64(stream.GetBuffer(), readBufferIndex);
			readBufferIndex += LONG_LENGTH;
			return isLittleEndian ? value : (ulong)IPAddress.NetworkToHostOrder((long)value);
		}

		private int readByte(ref System.IO.MemoryStream stream) {
			byte value = stream.GetBuffer()[readBufferIndex];
			readBufferIndex += BYTE_LENGTH;
			return value;
		}

		/// <summary>
		/// Throws ArgumentException if length runs past the end of the underlying array.
		/// </summary>
		private byte[] readBytes(ref System.IO.MemoryStream stream, int length) {
			byte[] bytes = new byte[length];
			Buffer.BlockCopy(stream.GetBuffer(), readBufferIndex, bytes, 0, length);
			readBufferIndex += length;
			return bytes;
		}

		/// <summary>
		/// If stringLength is neither 2 nor 4, length stays 0 and "" is returned without advancing
		/// readBufferIndex.
		/// </summary>
		private string readString(ref System.IO.MemoryStream stream) {
			int length = 0;
			if (stringLength == SHORT_LENGTH) {
				length = readShort(ref stream);
			}
			if (stringLength == INT_LENGTH) {
				length = readInt(ref stream);
			}
			string value = System.Text.Encoding.UTF8.GetString(stream.GetBuffer(), readBufferIndex, length);
			readBufferIndex += length;
			return value;
		}

		/// <summary>
		/// Each write helper copies at writeBufferIndex and advances it. Writing past MaxPacketSize
		/// makes Buffer.BlockCopy throw.
		/// </summary>
		private void writeByte (byte value) {
			Buffer.BlockCopy(new byte[] {value}, 0, writeBuffer, this.writeBufferIndex, BYTE_LENGTH);
			writeBufferIndex += BYTE_LENGTH;
		}

		private void writeFloat (float value) {
			Buffer.BlockCopy(BitConverter.GetBytes(value), 0, writeBuffer, this.writeBufferIndex, INT_LENGTH);
			writeBufferIndex += INT_LENGTH;
		}

		private void writeShort (short value) {
			Buffer.BlockCopy(BitConverter.GetBytes(isLittleEndian ? value : IPAddress.HostToNetworkOrder(value)), 0, writeBuffer, this.writeBufferIndex, SHORT_LENGTH);
			writeBufferIndex += SHORT_LENGTH;
		}

		/// <summary>
		/// The cast keeps the bit pattern, so 65535 goes out as FF FF.
		/// </summary>
		private void writeUshort (ushort value) {
			writeShort((short)value);
		}

		private void writeInt(int value) {
			Buffer.BlockCopy(BitConverter.GetBytes(isLittleEndian ? value : IPAddress.HostToNetworkOrder(value)), 0, writeBuffer, this.writeBufferIndex, INT_LENGTH);
			writeBufferIndex += INT_LENGTH;
		}

		private void writeUint (uint value) {
			writeInt((int)value);
		}

		private void writeLong (long value) {
			Buffer.BlockCopy(BitConverter.GetBytes(isLittleEndian ? value : IPAddress.HostToNetworkOrder(value)), 0, writeBuffer, this.writeBufferIndex, LONG_LENGTH); 
			writeBufferIndex += LONG_LENGTH;
		}

		private void writeUlong (ulong value) {
			writeLong((long)value);
		}

		/// <summary>
		/// A null body writes nothing, so a LuaPacket without a buffer becomes a header-only frame,
		/// for example 4 bytes with a 2-byte length and a 2-byte id.
		/// </summary>
		private void writeBytes (byte[] bytes) {
			if (bytes == null) {
				return;
			}

			int length = bytes.Length;
			Buffer.BlockCopy(bytes, 0, writeBuffer, this.writeBufferIndex, length);
			writeBufferIndex += length;
		}

		/// <summary>
		/// The prefix counts UTF-8 bytes, not characters. With a 2-byte prefix, Convert.ToInt16
		/// throws OverflowException above 32767 bytes.
		/// </summary>
		private void writeString (string value) {
			byte[] bytes = System.Text.Encoding.UTF8.GetBytes(value);
			var length = bytes.Length;

			if (stringLength == SHORT_LENGTH) {
				writeShort(Convert.ToInt16(length));
			}
			if (stringLength == INT_LENGTH) {
				writeInt(length);
			}
	
			Buffer.BlockCopy(bytes, 0, writeBuffer, this.writeBufferIndex, length);
			writeBufferIndex += length;
		}

		/// <summary>
		/// Resolves the type by assembly-qualified name and throws SerializationException if the
		/// type cannot be found or fails IsAllowed. Arrays and List&lt;&gt; are checked through
		/// their element type recursively, so int[][] and List&lt;string[]&gt; pass but any other
		/// generic type does not.
		/// </summary>
		private sealed class SafeTypeBinder : SerializationBinder {
			public override Type BindToType(string assemblyName, string typeName) {
				Type type = Type.GetType(typeName + ", " + assemblyName, false);
				if (type == null || !IsAllowed(type)) {
					throw new SerializationException("Type is not allowed: " + typeName);
				}
				return type;
			}

			private static bool IsAllowed(Type type) {
				if (type.IsArray) {
					return IsAllowed(type.GetElementType());
				}
				if (type.IsGenericType && type.GetGenericTypeDefinition() == typeof(List<>)) {
					return IsAllowed(type.GetGenericArguments()[0]);
				}
				return type.IsPrimitive || type == typeof(string) || type == typeof(decimal) || type == typeof(DateTime);
			}
		}

		/// <summary>
		/// Id is fixed at construction. buffer holds the raw bytes that follow the id field, both
		/// for sending and for receiving.
		/// </summary>
		public class LuaPacket : Packet {
			private int luaPacketId;

			[LuaByteBuffer]
			public byte[] buffer {
				get;
				set;
			}

			public override int Id {
				get {
					return this.luaPacketId;
				}
			}

			public LuaPacket(int luaPacketId) {
				this.luaPacketId = luaPacketId;
			}

			public LuaPacket(int luaPacketId, byte[] buffer) {
				this.luaPacketId = luaPacketId;
				this.buffer = buffer;
			}
		}


		/// <summary>
		/// Initialize creates one instance per S2C id and sets its Id. Handle casts the packet to
		/// LuaPacket, relying on DeserializePacket to have produced one.
		/// </summary>
		public class ProtobufPacketHandler : IPacketHandler {

			private NetworkChannelProtobufLuaHelper networkChannelHelper;
			public int Id {
				get;
				set;
			}

			public ProtobufPacketHandler(NetworkChannelProtobufLuaHelper helper) {
				networkChannelHelper = helper;
			}

			public void Handle(object sender, Packet packet) {

				networkChannelHelper.OnMessage((LuaPacket)packet);
			}
		}

		/// <summary>
		/// DeserializePacketHeader sets PacketLength to the number of bytes after the length field.
		/// </summary>
		public class PacketHeader : IPacketHeader {
			public int PacketLength {
				get;
				set;
			}

		}
	}
}
