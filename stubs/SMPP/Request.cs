// Stand-in for the SMPP client library that SmppClient uses: own code written from the form's
// calls and the SMPP 3.4 specification.
namespace SMPP.Packet.Request
{
	using System;
	using SMPP.Packet;

	/// <summary>
	/// bind_receiver, bind_transmitter or bind_transceiver, as BindingType chooses
	/// </summary>
	public class SmppBind : SMPP.Packet.Pdu
	{
		/// <summary>
		/// The three ways to bind, each with its command_id
		/// </summary>
		public enum BindingType : uint
		{
			BindAsReceiver = 0x00000001, BindAsTransmitter = 0x00000002, BindAsTransceiver = 0x00000009
		}

		public string SystemId { get; set; }
		public string Password { get; set; }

		public SmppBind(BindingType type) : base((uint)type)
		{
		}

		/// <summary>
		/// system_id, password, system_type, interface_version 3.4, addr_ton, addr_npi, address_range
		/// </summary>
		protected override void WriteBody(System.IO.MemoryStream body)
		{
			WriteCString(body, SystemId);
			WriteCString(body, Password);
			WriteCString(body, null);
			body.Write(new byte[] { 0x34, 0, 0 }, 0, 3);
			WriteCString(body, null);
		}
	}

	/// <summary>
	/// submit_sm: one short message to one destination
	/// </summary>
	public class SmppSubmitSm : SMPP.Packet.Pdu
	{
		public Pdu.TonType SourceAddressTon { get; set; }
		public Pdu.NpiType SourceAddressNpi { get; set; }
		public string SourceAddress { get; set; }
		public Pdu.TonType DestinationAddressTon { get; set; }
		public Pdu.NpiType DestinationAddressNpi { get; set; }
		public string DestinationAddress { get; set; }
		public string ScheduleDeliveryTime { get; set; }
		public string ValidityPeriod { get; set; }
		public Pdu.RegisteredDeliveryType RegisteredDelivery { get; set; }
		public bool ReplaceIfPresentFlag { get; set; }
		public Pdu.DataCodingType DataCoding { get; set; }

		/// <summary>
		/// The text, sent as Latin-1 bytes, or the bytes already encoded for DataCoding
		/// </summary>
		public object ShortMessage { get; set; }

		public SmppSubmitSm() : base(0x00000004)
		{
		}

		/// <summary>
		/// service_type, source and destination address, esm_class, protocol_id, priority_flag,
		/// schedule_delivery_time, validity_period, registered_delivery, replace_if_present_flag,
		/// data_coding, sm_default_msg_id, sm_length and short_message
		/// </summary>
		protected override void WriteBody(System.IO.MemoryStream body)
		{
			WriteCString(body, null);
			WriteAddress(body, SourceAddressTon, SourceAddressNpi, SourceAddress);
			WriteAddress(body, DestinationAddressTon, DestinationAddressNpi, DestinationAddress);
			body.Write(new byte[3], 0, 3);
			WriteCString(body, ScheduleDeliveryTime);
			WriteCString(body, ValidityPeriod);
			byte[] message = ShortMessage as byte[] ?? System.Text.Encoding.GetEncoding(28591).GetBytes((string)ShortMessage ?? "");
			body.Write(new byte[] { (byte)RegisteredDelivery, (byte)(ReplaceIfPresentFlag ? 1 : 0), (byte)DataCoding, 0, (byte)message.Length }, 0, 5);
			body.Write(message, 0, message.Length);
		}
	}

	/// <summary>
	/// query_sm: asks the state of a message that was submitted
	/// </summary>
	public class SmppQuerySm : SMPP.Packet.Pdu
	{
		public string MessageId { get; set; }
		public Pdu.TonType SourceAddressTon { get; set; }
		public Pdu.NpiType SourceAddressNpi { get; set; }
		public string SourceAddress { get; set; }

		public SmppQuerySm() : base(0x00000003)
		{
		}

		/// <summary>
		/// message_id, source_addr_ton, source_addr_npi, source_addr
		/// </summary>
		protected override void WriteBody(System.IO.MemoryStream body)
		{
			WriteCString(body, MessageId);
			WriteAddress(body, SourceAddressTon, SourceAddressNpi, SourceAddress);
		}
	}

	/// <summary>
	/// cancel_sm: cancels a message that was submitted and not yet delivered
	/// </summary>
	public class SmppCancelSm : SMPP.Packet.Pdu
	{
		public string MessageId { get; set; }

		public SmppCancelSm() : base(0x00000008)
		{
		}

		/// <summary>
		/// service_type, message_id, then source and destination address, left empty
		/// </summary>
		protected override void WriteBody(System.IO.MemoryStream body)
		{
			WriteCString(body, null);
			WriteCString(body, MessageId);
			body.Write(new byte[] { 0, 0, 0, 0, 0, 0 }, 0, 6);
		}
	}
}
