/*
 * Tests AsynchSocketManager against a local TcpListener. Requests go out as single text lines.
 * Replies come back as 8 ASCII hex characters (four for the packet type, four for the body length)
 * followed by the body, which Packet reads with big-endian decoders. A stream that closes
 * mid-frame or sends a header that is not hex is expected to end the connection, after which
 * Connect works again.
 */
using System.Collections.Concurrent;
using System.IO;
using System.Net;
using System.Net.Sockets;
using System.Text;
using System.Threading;
using AsynchSocketLib;
using Xunit;

namespace BrateNia.Tests
{
    public class SocketTests
    {
        /// <summary>
        /// Writes a two-byte big-endian length, then the UTF-8 bytes, the form decodeString reads.
        /// </summary>
        private static void WriteString(BinaryWriter w, string s)
        {
            byte[] bytes = Encoding.UTF8.GetBytes(s);
            w.Write(new[] { (byte)(bytes.Length >> 8), (byte)bytes.Length });
            w.Write(bytes);
        }

        /// <summary>A list body as HandlePacketBrowse reads it: total, start, an int, count, items.</summary>
        private static byte[] ListBody()
        {
            MemoryStream body = new MemoryStream();
            BinaryWriter w = new BinaryWriter(body);
            // Total 9, start 7, an int of 0, then a count of 1.
            w.Write(new byte[] { 0, 9, 0, 7, 0, 0, 0, 0, 0, 1 });
            WriteString(w, "第一回 01:02:03");
            // The item id 0,0,1,44 is 256 + 44 = 300, followed by the type byte 3.
            w.Write(new byte[] { 0, 0, 1, 44, 3 });
            WriteString(w, "http://server1.audiobook.example:9181/media/300.mp3");
            return body.ToArray();
        }

        [Fact]
        public void SendsRequestLinesAndDispatchesFramedReplies()
        {
            TcpListener listener = new TcpListener(IPAddress.Loopback, 0);
            listener.Start();
            int port = ((IPEndPoint)listener.LocalEndpoint).Port;
            BlockingCollection<Packet> packets = new BlockingCollection<Packet>();

            AsynchSocketManager socketMgr = new AsynchSocketManager();
            socketMgr.OnPacket += packets.Add;
            Assert.Equal(socketMgr.SessionID, socketMgr.Connect("127.0.0.1", port));
            Assert.True(socketMgr.IsConnected);
            using (TcpClient server = listener.AcceptTcpClient())
            {
                NetworkStream stream = server.GetStream();
                socketMgr.SendMessage("<r m=\"notice\"></r>");
                Assert.Equal("<r m=\"notice\"></r>", new StreamReader(stream, Encoding.UTF8).ReadLine());

                byte[] body = ListBody();
                // "000A" gives type 10, and the body length follows as four hex digits.
                byte[] header = Encoding.ASCII.GetBytes(string.Format("000A{0:X4}", body.Length));
                // The header is split 5 and 3 with a pause between, so the reader has to join a
                // header that arrives in two reads.
                stream.Write(header, 0, 5);
                Thread.Sleep(100);
                stream.Write(header, 5, 3);
                stream.Write(body, 0, body.Length);

                Packet packet;
                Assert.True(packets.TryTake(out packet, 5000));
                Assert.Equal(10, packet.type);
                Assert.Equal(9, packet.decodeShort());
                Assert.Equal(7, packet.decodeShort());
                // The int after start is read and not checked.
                packet.decodeInt();
                Assert.Equal(1, packet.decodeShort());
                Assert.Equal("第一回 01:02:03", packet.decodeString());
                Assert.Equal(300, packet.decodeInt());
                Assert.Equal(3, packet.decodeByte());
                Assert.Equal("http://server1.audiobook.example:9181/media/300.mp3", packet.decodeString());
            }
            socketMgr.Disconnect();
            listener.Stop();
        }

        [Fact]
        public void ClosedOrGarbledStreamEndsTheConnectionAndAllowsAnother()
        {
            TcpListener listener = new TcpListener(IPAddress.Loopback, 0);
            listener.Start();
            int port = ((IPEndPoint)listener.LocalEndpoint).Port;
            AutoResetEvent disconnected = new AutoResetEvent(false);
            AsynchSocketManager socketMgr = new AsynchSocketManager();
            // One AutoResetEvent serves both cases, because each successful WaitOne uses up one
            // signal.
            socketMgr.OnDisconnect += id => disconnected.Set();

            // The server closes part way through a frame.
            Assert.Equal(socketMgr.SessionID, socketMgr.Connect("127.0.0.1", port));
            using (TcpClient server = listener.AcceptTcpClient())
            {
                // "0010" promises a 16-byte body, but only "abc" is sent before the server closes.
                server.GetStream().Write(Encoding.ASCII.GetBytes("000A0010abc"), 0, 11);
            }
            Assert.True(disconnected.WaitOne(5000));
            // A send on the closed connection must not end the process.
            socketMgr.SendMessage("<r m=\"notice\"></r>");

            // A header that is not hex, on a connection the server keeps open.
            Assert.Equal(socketMgr.SessionID, socketMgr.Connect("127.0.0.1", port));
            using (TcpClient server = listener.AcceptTcpClient())
            {
                // "GGGG" is not hex, and the disconnect is expected while the server still holds
                // the connection open.
                server.GetStream().Write(Encoding.ASCII.GetBytes("GGGG0000"), 0, 8);
                Assert.True(disconnected.WaitOne(5000));
            }
            listener.Stop();
        }
    }
}
