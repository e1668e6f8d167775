// Stand-in for the SMPP client library that SmppClient uses: own code written from the form's
// calls and the SMPP 3.4 specification.
namespace SMPP
{
	using System;
	using System.Net.Sockets;
	using System.Threading;
	using SMPP.EventObject;
	using SMPP.Packet;

	/// <summary>
	/// An SMPP 3.4 session with an SMSC over TCP: binds, sends PDUs, keeps the link alive with
	/// enquire_link and raises an event for each response the form listens to.
	/// </summary>
	public class SMPPCommunicator
	{
		public delegate void BindRespEventHandler(object sender, SMPP.EventObject.BindRespEventArgs e);
		public delegate void UnbindRespEventHandler(object sender, SMPP.EventObject.UnbindRespEventArgs e);
		public delegate void SubmitSmRespEventHandler(object sender, SMPP.EventObject.SubmitSmRespEventArgs e);

		public event BindRespEventHandler OnBindResp;
		public event UnbindRespEventHandler OnUnboundResp;
		public event SubmitSmRespEventHandler OnSubmitSmResp;

		public string Host { get; set; }
		public ushort Port { get; set; }
		public string SystemId { get; set; }
		public string Password { get; set; }
		public SMPP.Packet.Request.SmppBind.BindingType BindType { get; set; }

		/// <summary>
		/// Seconds between two enquire_link while bound
		/// </summary>
		public short EnquireLinkInterval { get; set; }

		/// <summary>
		/// Responses are read on a background thread; the events are raised through the context
		/// of the thread that created the communicator, so a form's handlers run on its own thread.
		/// </summary>
		System.Threading.SynchronizationContext context = System.Threading.SynchronizationContext.Current;
		System.Net.Sockets.TcpClient connection;
		System.Threading.Timer enquireLink;
		int sequence;

		/// <summary>
		/// Connects to Host:Port and sends the bind for BindType
		/// </summary>
		public void Bind()
		{
			connection = new System.Net.Sockets.TcpClient(Host, Port);
			new System.Threading.Thread(Read) { IsBackground = true }.Start(connection);
			SMPP.Packet.Request.SmppBind bind = new SMPP.Packet.Request.SmppBind(BindType);
			bind.SystemId = SystemId;
			bind.Password = Password;
			SendPdu(bind);
		}

		/// <summary>
		/// Sends unbind; does nothing when not connected
		/// </summary>
		public void Unbind()
		{
			if(connection != null)
			{
				SendPdu(new SMPP.Packet.Pdu(0x00000006));
			}
		}

		/// <summary>
		/// Gives the PDU the next sequence number and writes it to the SMSC
		/// </summary>
		public void SendPdu(SMPP.Packet.Pdu pdu)
		{
			System.Net.Sockets.TcpClient current = connection;
			if(current == null)
			{
				throw new InvalidOperationException("Not connected to an SMSC: bind first");
			}
			pdu.SequenceNumber = (uint)Interlocked.Increment(ref sequence);
			Write(current, pdu);
		}

		void Write(System.Net.Sockets.TcpClient to, SMPP.Packet.Pdu pdu)
		{
			byte[] bytes = pdu.GetBytes();
			lock(to)
			{
				to.GetStream().Write(bytes, 0, bytes.Length);
			}
		}

		/// <summary>
		/// Reads PDUs from one connection until it closes, answering enquire_link and raising
		/// the events for the responses
		/// </summary>
		void Read(object state)
		{
			System.Net.Sockets.TcpClient from = (System.Net.Sockets.TcpClient)state;
			try
			{
				System.Net.Sockets.NetworkStream stream = from.GetStream();
				byte[] header = new byte[16];
				while(ReadFully(stream, header) && ReadFully(stream, new byte[Pdu.ReadUInt(header, 0) - 16]))
				{
					SMPP.Packet.Pdu pdu = SMPP.Packet.Pdu.FromHeader(header);
					switch(pdu.CommandId)
					{
						case 0x80000001:
						case 0x80000002:
						case 0x80000009:
							if(pdu.CommandStatus == 0)
							{
								int period = EnquireLinkInterval * 1000;
								enquireLink = new System.Threading.Timer(SendEnquireLink, null, period, period);
							}
							else
							{
								Close(from);
							}
							Raise(delegate { if(OnBindResp != null) OnBindResp(this, new BindRespEventArgs(pdu)); });
							break;
						case 0x80000004:
							Raise(delegate { if(OnSubmitSmResp != null) OnSubmitSmResp(this, new SubmitSmRespEventArgs(pdu)); });
							break;
						case 0x80000006:
							Close(from);
							Raise(delegate { if(OnUnboundResp != null) OnUnboundResp(this, new UnbindRespEventArgs(pdu)); });
							break;
						case 0x00000015:
							SMPP.Packet.Pdu enquireLinkResp = new SMPP.Packet.Pdu(0x80000015);
							enquireLinkResp.SequenceNumber = pdu.SequenceNumber;
							Write(from, enquireLinkResp);
							break;
					}
				}
			}
			catch(Exception)
			{
				// The connection was closed under the read, by this side or by the SMSC.
			}
			Close(from);
		}

		static bool ReadFully(System.Net.Sockets.NetworkStream stream, byte[] buffer)
		{
			for(int read = 0, got; read < buffer.Length; read += got)
			{
				got = stream.Read(buffer, read, buffer.Length - read);
				if(got == 0)
				{
					return false;
				}
			}
			return true;
		}

		void SendEnquireLink(object state)
		{
			try
			{
				SendPdu(new SMPP.Packet.Pdu(0x00000015));
			}
			catch(Exception)
			{
				// The link closed between two ticks; Close stops the timer.
			}
		}

		/// <summary>
		/// Closes a connection; when it is the current one, the session is unbound
		/// </summary>
		void Close(System.Net.Sockets.TcpClient which)
		{
			if(Interlocked.CompareExchange(ref connection, null, which) == which && enquireLink != null)
			{
				enquireLink.Dispose();
			}
			which.Close();
		}

		void Raise(System.Threading.SendOrPostCallback raise)
		{
			if(context != null)
			{
				context.Post(raise, null);
			}
			else
			{
				raise(null);
			}
		}
	}
}
