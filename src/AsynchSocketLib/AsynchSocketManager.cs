using System;
using System.Net;
using System.Net.Sockets;
using System.Threading;
using System.Windows.Forms;
using BrateNia;

namespace AsynchSocketLib
{
	// Class to populate the AsyncResult property.  Stores the length of
	// the variable portion of the packet and the packet's socket.
	internal class SocketStateObject
	{
		public const int BUFFER_SIZE = 1024;
        public const int HEADER_SIZE = 8;
        public const int LEN_SIZE = 4;
        public const int TYPE_SIZE = 4;
        public byte[] buffer;
        public System.Text.StringBuilder sb = new System.Text.StringBuilder();
        public bool complete;
		private System.Net.Sockets.Socket _workSocket;
		public SocketStateObject(Socket _socket)
		{
			buffer = new byte[BUFFER_SIZE];
			complete = false;
			_workSocket = _socket;
		}
		public Socket WorkSocket { get { return _workSocket; } }
	}


	// Asynchronous socket Manager for a client
	internal class AsynchSocketManager
	{
		/// <summary>
		/// Receive buffer; it grows to the largest body seen and is reused for every frame.
		/// </summary>
		public const int BUFFER_SIZE = 10240;
        public const int HEADER_SIZE = 8;
        public const int LEN_SIZE = 4;
        public const int TYPE_SIZE = 4;
        public const int INT_SIZE = 4;
        public byte[] buffer;
		public delegate void OnConnectDelegate(int id, bool bSuccess);
		public delegate void OnDisconnectDelegate(int id);
		public delegate void OnPacketDelegate(BrateNia.Packet packet);
		const int SleepPeriod = 10;

		private bool _IsConnected;
		private Socket _Socket;
		private int MyId;
		private static int Id;
		private long StartTime;
		public OnConnectDelegate OnConnect;
		public OnDisconnectDelegate OnDisconnect;
		public OnPacketDelegate OnPacket;

		public AsynchSocketManager()
		{
			// Each new manager takes the next number from the shared static counter as its session
			// id.
			Id = Id + 1;
			MyId = Id;
			this.StartTime = System.DateTime.Now.Ticks;
			buffer = new byte[BUFFER_SIZE];
		}

		~AsynchSocketManager()
		{
			Disconnect();
		}

		///
		/// <summary>
		/// Returns an integer identifying this client session
		/// </summary>
		public int SessionID { get { return MyId; } }
		
		///
		/// <summary>
		/// Connect to the server
		/// </summary>
		/// <param name="hostName">Hostname to connect with</param>
		/// <param name="serviceport">Service port to connect to</param>
		/// <returns>
		/// This client session's ID if successful, -1 otherwise
		/// </returns>
		public int Connect(string hostName, int serviceport)
		{

			// Connect to the host
			if (_IsConnected)
			{
				// Returns -1 when already connected, when DNS gives no host, or when the connect
				// fails.
				return -1;
			}            
            IPHostEntry host = Dns.GetHostEntry(hostName);           
            if (host != null)
			{
				// Only the first resolved address is tried, and the socket is IPv4, so that
				// address must be IPv4.
				IPEndPoint serverInfo = new IPEndPoint(host.AddressList[0], serviceport);
				_Socket = new Socket(AddressFamily.InterNetwork, SocketType.Stream, ProtocolType.Tcp);
				try
				{
					// Open and bind the socket
					_Socket.Connect(serverInfo);                    
				}
				catch
				{
					_Socket.Close();
					if (OnConnect != null)
					{
						OnConnect(MyId, false);
					}
                 
                    return -1;
				}
				// OnConnect reports success before the receive loop is queued.
				if (OnConnect != null)
				{
					OnConnect(MyId, true);
				}
				_IsConnected = true;
				ThreadPool.QueueUserWorkItem(new WaitCallback(ReceiveThreadEntryPoint));
				return MyId;
			}
			return -1;
		}

		public bool IsConnected
		{
			get { return _Socket != null && _Socket.Connected; }
		}

		/// <summary>
		/// Acts only while this connection is open, so OnDisconnect fires at most once per
		/// connection, also after the peer has dropped it.
		/// </summary>
		public void Disconnect()
		{
			if (_IsConnected)
			{
				_IsConnected = false;
				if (_Socket != null)
				{
					_Socket.Close();
				}
				if (OnDisconnect != null)
				{
					OnDisconnect(MyId);
				}
			}
		}
		
		/// <summary>
		/// Frame: an 8-byte header of two 4-character hex fields, type then body length, followed
		/// by that many body bytes. Header "000A0010" is type 10 with a 16-byte body.
		/// </summary>
		public void ReceiveThreadEntryPoint(Object state)
		{

			try
			{
				while (_IsConnected)
				{
					if (_Socket != null)
					{
						if (_Socket.Connected)
						{
							try
							{
                                Receive(HEADER_SIZE);
                              
                                int type = ParseInt(buffer, 0);
                                int length = ParseInt(buffer, TYPE_SIZE);
                                // A negative length cannot be framed, so the connection is
                                // dropped.
                                if (length < 0)
                                {
                                    Disconnect();
                                    break;
                                }
                                if (length > buffer.Length)
                                {
                                    // Grows the buffer for a large body; it never shrinks again.
                                    buffer = new byte[length];
                                }
                                Receive(length);
                                // The body is copied out because the shared buffer is overwritten
                                // by the next frame while this packet is dispatched.
                                byte[] buf=new byte[length];
                                Array.Copy(buffer, buf,length);
                                // Each packet gets its own work item, so OnPacket handlers may run
                                // concurrently and out of order.
                                ThreadPool.QueueUserWorkItem(new WaitCallback(DispatchPacket),new Packet(type,buf));
								if (!_IsConnected)
								{
									break;
								}								
							}
							catch
							{
								// A closed peer, a socket error or a header that is not hex ends the
								// connection, since the stream offset is lost.
								Disconnect();
								break;
							}

						}
						else
						{
							Disconnect();
						}
					}
				}
			}
			catch
			{
			}

		}
		
		public void DispatchPacket(Object state)
		{
			Packet packet = state as Packet;
            if (OnPacket != null)
			{
				OnPacket(packet);			
			}
		}

        /// <summary>
        /// Reads 4 ASCII characters as hexadecimal: "01FF" gives 511. Non-hex text throws.
        /// </summary>
        public int ParseInt(byte[] buf, int start)
        {
            return int.Parse(System.Text.Encoding.ASCII.GetString(buf, start, 4), System.Globalization.NumberStyles.HexNumber);
	
        }
        
        /// <summary>
        /// Blocks until exactly size bytes sit in buffer from offset 0, since one socket Receive
        /// may return fewer bytes than asked. Throws once the peer has closed the connection.
        /// </summary>
        public void Receive(int size)
        {
            int receivecount = _Socket.Receive(buffer, 0, size, SocketFlags.None);
            while (receivecount < size)
            {

                int count = _Socket.Receive(buffer, receivecount, size - receivecount, SocketFlags.None);
                // Receive returns 0 once the peer has closed the connection.
                if (count == 0)
                {
                    throw new SocketException((int)SocketError.ConnectionReset);
                }
                receivecount += count;
                Thread.Sleep(200);
            }

        }

		public void SendMessage(string message)
		{
			// Sends are queued to the thread pool, so two quick calls are not guaranteed to go out
			// in order.
			ThreadPool.QueueUserWorkItem(new WaitCallback(DoSendMessage), message);
		}
		
		private void DoSendMessage(object obj)
		{
			string msg = obj as string;
			// Outgoing messages are UTF-8 text ending in a newline, unlike the binary-framed
			// replies.
			byte[] byteData = System.Text.Encoding.UTF8.GetBytes(msg + "\n");
			try
			{
				_Socket.Send(byteData, 0, byteData.Length, SocketFlags.None);
			}
			catch
			{
				// Not connected yet, or the connection is gone: a failed send ends the connection.
				Disconnect();
			}
		}

	}
}
