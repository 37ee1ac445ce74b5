/*
 * Tests SocketConnection against a loopback TcpListener. Each frame has an 8-byte header, a
 * big-endian command id followed by a big-endian payload length, and then the payload. Frames are
 * checked in both directions, and a negative length drops the connection.
 */
using System;
using System.Buffers.Binary;
using System.Collections.Concurrent;
using System.Net;
using System.Net.Sockets;
using System.Threading;
using Core.Net;
using Xunit;

namespace RiftWorlds.Tests
{
	public class NetworkTests
	{
		/// <summary>
		/// Bounds every wait; Socket.Poll takes microseconds, hence WaitMs * 1000 below.
		/// </summary>
		const int WaitMs = 5000;

		static byte[] ReadExactly(NetworkStream stream, int count)
		{
			byte[] buffer = new byte[count];
			stream.ReadTimeout = WaitMs;
			// Throws on timeout or if the stream ends before count bytes arrive.
			stream.ReadExactly(buffer, 0, count);
			return buffer;
		}

		static byte[] Header(int commandId, int length)
		{
			byte[] header = new byte[8];
			// Bytes 0–3 hold the command id and bytes 4–7 the payload length, both big-endian.
			BinaryPrimitives.WriteInt32BigEndian(header.AsSpan(0, 4), commandId);
			BinaryPrimitives.WriteInt32BigEndian(header.AsSpan(4, 4), length);
			return header;
		}

		/// <summary>Connects a SocketConnection to a loopback listener and hands back the accepted side.</summary>
		static TcpClient ConnectPair(TcpListener listener, SocketConnection connection, ManualResetEventSlim connected)
		{
			// Subscribed before Connect so a fast connect still sets the event.
			connection.ConnectedEvent += () => connected.Set();
			connection.Connect("127.0.0.1", ((IPEndPoint)listener.LocalEndpoint).Port);
			// Waits for a pending connection first, so AcceptTcpClient cannot block indefinitely.
			Assert.True(listener.Server.Poll(WaitMs * 1000, SelectMode.SelectRead));
			TcpClient server = listener.AcceptTcpClient();
			Assert.True(connected.Wait(WaitMs));
			return server;
		}

		[Fact]
		public void FramesTravelBothWays()
		{
			var listener = new TcpListener(IPAddress.Loopback, 0);
			listener.Start();
			var connection = new SocketConnection();
			var received = new BlockingCollection<BinaryServerCommand>();
			// Messages arrive on the connection's own thread; BlockingCollection hands them to the
			// test thread.
			connection.MessageReceivedEvent += received.Add;
			try
			{
				using (TcpClient server = ConnectPair(listener, connection, new ManualResetEventSlim()))
				{
					NetworkStream stream = server.GetStream();

					// Command 496 with 3 bytes goes out as the header (496, 3) followed by 1, 2,
					// 3.
					connection.Send(new BinaryServerCommand(496, new byte[] { 1, 2, 3 }));
					byte[] header = ReadExactly(stream, 8);
					Assert.Equal(496, BinaryPrimitives.ReadInt32BigEndian(header));
					Assert.Equal(3, BinaryPrimitives.ReadInt32BigEndian(header.AsSpan(4)));
					Assert.Equal(new byte[] { 1, 2, 3 }, ReadExactly(stream, 3));

					stream.Write(Header(101, 2));
					stream.Write(new byte[] { 9, 8 });
					Assert.True(received.TryTake(out BinaryServerCommand reply, WaitMs));
					Assert.Equal(101, reply.CommandID);
					Assert.Equal(new byte[] { 9, 8 }, reply.Payload);
				}
			}
			finally
			{
				connection.Disconnect();
				listener.Stop();
			}
		}

		[Fact]
		public void MalformedFrameLosesConnection()
		{
			var listener = new TcpListener(IPAddress.Loopback, 0);
			listener.Start();
			var connection = new SocketConnection();
			var lost = new ManualResetEventSlim();
			int messages = 0;
			connection.ConnectionLostEvent += () => lost.Set();
			connection.MessageReceivedEvent += msg => Interlocked.Increment(ref messages);
			try
			{
				using (TcpClient server = ConnectPair(listener, connection, new ManualResetEventSlim()))
				{
					// A length of -1 must make the connection report loss, deliver no message and
					// read as disconnected.
					server.GetStream().Write(Header(101, -1));
					Assert.True(lost.Wait(WaitMs));
					Assert.False(connection.IsConnected);
					Assert.Equal(0, messages);
				}
			}
			finally
			{
				listener.Stop();
			}
		}
	}
}
