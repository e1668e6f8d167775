// Stand-in for the SMPP client library that SmppClient uses: own code written from the form's
// calls and the SMPP 3.4 specification.
namespace SMPP.EventObject
{
	using System;

	/// <summary>
	/// Carries the response PDU that the SMSC sent
	/// </summary>
	public class ResponseEventArgs : System.EventArgs
	{
		public SMPP.Packet.Pdu ResponsePdu { get; private set; }

		public ResponseEventArgs(SMPP.Packet.Pdu responsePdu)
		{
			ResponsePdu = responsePdu;
		}
	}

	/// <summary>
	/// A bind_receiver_resp, bind_transmitter_resp or bind_transceiver_resp
	/// </summary>
	public class BindRespEventArgs : ResponseEventArgs
	{
		public BindRespEventArgs(SMPP.Packet.Pdu responsePdu) : base(responsePdu)
		{
		}
	}

	/// <summary>
	/// An unbind_resp
	/// </summary>
	public class UnbindRespEventArgs : ResponseEventArgs
	{
		public UnbindRespEventArgs(SMPP.Packet.Pdu responsePdu) : base(responsePdu)
		{
		}
	}

	/// <summary>
	/// A submit_sm_resp
	/// </summary>
	public class SubmitSmRespEventArgs : ResponseEventArgs
	{
		public SubmitSmRespEventArgs(SMPP.Packet.Pdu responsePdu) : base(responsePdu)
		{
		}
	}
}
