/*
 * Checks the network channels driven from Lua against a local echo server started on a free port
 * for each test. Scripts from Scripts/Network open channels and append what they see to Lua tables
 * named events or log, which Events and Log turn into string arrays. RunUntil advances frames and
 * sleeps so the server thread can answer, then asserts the condition, so a wait ends after at most
 * 500 rounds. The waits with 1-second frames are the ones that end in missed heartbeats and a
 * close. The theory checks the Lua framing helper directly on byte arrays, without a socket.
 */
using System;
using System.Collections;
using System.Collections.Generic;
using System.Globalization;
using System.IO;
using System.Linq;
using System.Net;
using System.Net.Sockets;
using System.Runtime.Serialization;
using System.Runtime.Serialization.Formatters.Binary;
using System.Threading;
using GameFramework.Network;
using GameServer;
using LuaInterface;
using UnityEngine;
using UnityGameFramework.Runtime;
using Xunit;

namespace Tests
{
    public class NetworkTests : SceneTest
    {
        /// <summary>
        /// Port 0 lets the OS pick a free port. Host and Port tell where the server listens.
        /// </summary>
        private readonly EchoServer m_Server = new EchoServer(0);

        public NetworkTests() : base("Scripts/Network")
        {
        }

        public override void Dispose()
        {
            base.Dispose();
            // The server is stopped only after the scene has quit.
            m_Server.Dispose();
        }

        [Fact]
        public void LuaProtocolChannelEchoesEveryFieldTypeAndReportsItsEvents()
        {
            LuaTable module = Require("LuaNetModule");
            // Start is called with the module as self, then a channel name, a host and a port.
            module.GetLuaFunction("Start").Call(module, "lua", m_Server.Host, m_Server.Port);
            // Waits, in 0-second frames, for the second echoed message and the custom error event.
            RunUntil(() => module["message2"] != null && Events(module).Contains("custom error"), 0f);

            // This is the echo of a message carrying every field type. Nested arrays print with
            // their 1-based Lua keys.
            Assert.Equal("{arr={1={v=1},2={v=2}},b=-100,bin=0001FF,c=200,f=1.5,i=-5,l=-1234567890123,s=-300,str=héllo,u=4000000000,ul=1234567890123,us=60000,vec={1={v=a},2={v=b},3={v=c}}}", module["message1"]);
            Assert.Equal("{m={7=seven}}", module["message2"]);
            // The custom error event args reach Lua whole, and their data holds the error text.
            Assert.Equal("3 not found protocol", ((UnityGameFramework.Runtime.NetworkCustomErrorEventArgs)module["customError"]).CustomErrorData);

            // One-second frames let heartbeats lapse until the channel closes.
            RunUntil(() => Events(module).Contains("closed"), 1f);
            Assert.Equal(new[] { "connected lua", "sent", "sent", "sent", "custom error", "missed", "missed", "closed" }, Events(module));
            // Lua integers come back to C# as long, hence 3L.
            Assert.Equal(3L, module["heartBeats"]);
        }

        [Fact]
        public void ConnectingToAClosedPortReportsAnError()
        {
            LuaTable module = Require("LuaNetModule");
            // Nothing listens on the port that ClosedPort returns, so the connect fails.
            module.GetLuaFunction("Start").Call(module, "refused", m_Server.Host, ClosedPort());
            RunUntil(() => Events(module).Length > 0, 0f);
            // Two more frames show that the error is the only event.
            Scene.Run(2);
            Assert.Equal(new[] { "error" }, Events(module));
        }

        /// <summary>
        /// Each row gives the header length in bytes, the little-endian flag passed to Framing, and
        /// the expected hex of two frames.
        /// </summary>
        [Theory]
        [InlineData(2, 1, "13000900C802006162020001000A0002001400", "12000A000000C03F020001000A0002001400")]
        [InlineData(4, 0, "000000190009C8000000026162000000020001000A00020014", "00000016000A3FC00000000000020001000A00020014")]
        public void LuaProtocolFramesByHeaderLengthByteOrderAndLengthFields(int lengths, int littleEndian, string frame, string floatAndMapFrame)
        {
            // Framing builds the Lua protocol module for these settings, together with sample
            // packet tables.
            LuaTable framing = GameEntry.GetComponent<LuaComponent>().Require<LuaFunction>("Framing").Invoke<LuaTable>(lengths, littleEndian);
            NetworkChannelLuaHelper helper = new NetworkChannelLuaHelper(framing.GetTable<LuaTable>("module"));

            // Packet id 9 is built from the sample table, and the whole frame, header included, is
            // compared as hex.
            byte[] bytes = helper.Serialize(new NetworkChannelLuaHelper.LuaPacket(9, framing.GetTable<LuaTable>("packet")));
            Assert.Equal(frame, Convert.ToHexString(bytes));

            // Only the header bytes are given, and the length it reports covers the rest of the
            // frame.
            IPacketHeader header = helper.DeserializePacketHeader(new MemoryStream(bytes, 0, lengths, false, true), out object customErrorData);
            Assert.Equal(bytes.Length - lengths, header.PacketLength);
            byte[] body = bytes.Skip(lengths).ToArray();
            // The body alone is read back into a packet whose table matches what was written.
            NetworkChannelLuaHelper.LuaPacket packet = (NetworkChannelLuaHelper.LuaPacket)helper.DeserializePacket(new MemoryStream(body, 0, body.Length, false, true), out customErrorData);
            Assert.Equal("{c=200,str=ab,m={1=10,2=20}}", Describe(packet.strustData));
            Assert.Null(customErrorData);

            // A frame that ends inside the string: its length is checked against what is left.
            Assert.Throws<InvalidDataException>(() => helper.DeserializePacket(new MemoryStream(body, 0, 2 + 1 + lengths + 1, false, true), out customErrorData));

            // A float follows the byte order; a map is written as its count and its pairs.
            bytes = helper.Serialize(new NetworkChannelLuaHelper.LuaPacket(10, framing.GetTable<LuaTable>("floatAndMap")));
            Assert.Equal(floatAndMapFrame, Convert.ToHexString(bytes));
            body = bytes.Skip(lengths).ToArray();
            packet = (NetworkChannelLuaHelper.LuaPacket)helper.DeserializePacket(new MemoryStream(body, 0, body.Length, false, true), out customErrorData);
            // The float and the map survive the round trip in either byte order.
            Assert.Equal("{f=1.5,m={1=10,2=20}}", Describe(packet.strustData));
        }

        [Fact]
        public void ByteBufferChannelEchoesLuaPacketsAndDropsUnknownIds()
        {
            LuaTable module = Require("ProtobufNetModule");
            module.GetLuaFunction("Start").Call(module, "bytes", m_Server.Host, m_Server.Port);
            // This is the helper instance the Lua module created, used below for its conversion
            // methods.
            NetworkChannelProtobufLuaHelper helper = (NetworkChannelProtobufLuaHelper)module["helper"];
            // A packet with id 6 cannot be deserialized, so it is dropped with the logged warning
            // while message 5 still reaches Lua.
            RunUntil(() => Events(module).Contains("message 5") && EngineLog.Contains(("can not Deserialize  Packet, Id = 6 ", LogType.Warning)), 0f);
            // The echoed byte buffer, read as a C# byte array.
            Assert.Equal(new byte[] { 0, 1, 255 }, module.GetTable<byte[]>("buffer"));

            RunUntil(() => Events(module).Contains("closed"), 1f);
            // The sends are left out of the ordered comparison and counted on their own.
            Assert.Equal(new[] { "connected", "message 5", "missed", "missed", "closed" }, Events(module).Where(e => e != "sent"));
            Assert.Equal(2, Events(module).Count(e => e == "sent"));

            MemoryStream stream = new MemoryStream();
            new BinaryFormatter().Serialize(stream, new List<int[]> { new[] { 1, 2 } });
            // A List<int[]> written with BinaryFormatter converts back through BytesToObject.
            Assert.Equal(new[] { 1, 2 }, ((List<int[]>)helper.BytesToObject(stream.ToArray()))[0]);
            stream = new MemoryStream();
            new BinaryFormatter().Serialize(stream, new Hashtable());
            // A Hashtable payload is refused with a SerializationException.
            Assert.Throws<SerializationException>(() => helper.BytesToObject(stream.ToArray()));
            // Each byte becomes a space followed by two uppercase hex digits.
            Assert.Equal(" 0A FF", NetworkChannelProtobufLuaHelper.byteToHexStr(new byte[] { 0x0A, 0xFF }));
            // The reverse conversion takes plain hex pairs without spaces.
            Assert.Equal(new byte[] { 0x0A, 0xFF }, helper.GetBytesFromByteString("0AFF"));
        }

        [Fact]
        public void LuaDrivesChannelsThroughTheComponentAndChannelWraps()
        {
            LuaTable script = Require("ChannelWrap");
            LuaTable module = Require("LuaNetModule");
            // Components, Connect, Send, Reconnect and Shutdown are functions of the ChannelWrap
            // script, and they append lines to its log.
            script.GetLuaFunction("Components").Call();
            script.GetLuaFunction("Connect").Call(m_Server.Host, m_Server.Port);
            LuaFunction update = script.GetLuaFunction("Update");
            // The test calls the script's Update itself once per frame. Three lines cover the
            // component checks and the connection.
            RunUntil(() => { update.Call(0.0); return Log(script).Length >= 3; }, 0f);
            script.GetLuaFunction("Send").Call();
            // 17 lines: the first three, six sends, and eight received lines from four custom
            // error and handled pairs.
            RunUntil(() => { update.Call(0.0); return Log(script).Length >= 17; }, 0f);
            // One-second updates add missed 1, missed 2 and closed false, for 20 lines.
            RunUntil(() => { update.Call(1.0); return Log(script).Length >= 20; }, 0f);
            script.GetLuaFunction("Reconnect").Call(ClosedPort());
            RunUntil(() => { update.Call(0.0); return Log(script).Length >= 21; }, 0f);
            script.GetLuaFunction("Shutdown").Call();

            // The two lines logged for each received message, repeated four times and flattened
            // into eight entries.
            string[] received = Enumerable.Repeat(new[] { "custom error 3 not found protocol", "handled true" }, 4).SelectMany(pair => pair).ToArray();
            Assert.Equal(new[] { "2 true a 2 true", "true false 1 false", "connected c nil true 1 true true",
                "sent 19 nil", "sent 19 table", "sent 6 nil", "sent 6 bytes", "sent 6 nil", "sent 6 slice" }
                .Concat(received).Concat(new[] { "missed 1", "missed 2", "closed false", "error 1", "shut down false 0.5 4096" }), Log(script));
            // The second echoed message is stored on LuaNetModule's table.
            Assert.Equal("{m={8=eight}}", module["message2"]);
        }

        private static LuaTable Require(string module)
        {
            return GameEntry.GetComponent<LuaComponent>().Require<LuaTable>(module);
        }

        /// <summary>
        /// Runs frames of the given length until the condition holds, giving the server time between frames.
        /// </summary>
        private void RunUntil(Func<bool> condition, float frameSeconds)
        {
            // At most 500 rounds. The 2 ms sleep gives the server thread time to answer between
            // frames.
            for (int i = 0; i < 500 && !condition(); i++)
            {
                Scene.Run(1, frameSeconds);
                Thread.Sleep(2);
            }

            // The condition is checked again after the loop, so running out of rounds fails the
            // test.
            Assert.True(condition());
        }

        private static string[] Events(LuaTable module)
        {
            return module.GetTable<LuaTable>("events").ToDictTable().Select(e => (string)e.Value).ToArray();
        }

        private static string[] Log(LuaTable script)
        {
            return script.GetTable<LuaTable>("log").ToDictTable().Select(e => (string)e.Value).ToArray();
        }

        private int ClosedPort()
        {
            // Binding to port 0 gets a free port from the OS, and stopping the listener leaves
            // nothing listening there.
            TcpListener listener = new TcpListener(IPAddress.Parse(m_Server.Host), 0);
            listener.Start();
            int port = ((IPEndPoint)listener.LocalEndpoint).Port;
            listener.Stop();
            return port;
        }

        private static string Describe(object value)
        {
            // Dictionaries print as {key=value,...}, with nested values described the same way.
            if (value is IDictionary dictionary)
            {
                return "{" + string.Join(",", dictionary.Keys.Cast<object>().Select(k => k + "=" + Describe(dictionary[k]))) + "}";
            }

            // Invariant culture keeps 1.5 from printing as 1,5 under other locales.
            return Convert.ToString(value, CultureInfo.InvariantCulture);
        }
    }
}
