// Stand-in for the SMPP client library that SmppClient uses: own code written from the form's
// calls and the SMPP 3.4 specification.
namespace SMPP.Packet
{
	using System;
	using System.IO;

	/// <summary>
	/// An SMPP 3.4 PDU: the 16-byte big-endian header, followed by the body that each request
	/// writes. A PDU read back from the SMSC carries its header alone.
	/// </summary>
	public class Pdu
	{
		/// <summary>
		/// Type of number, with its SMPP 3.4 value
		/// </summary>
		public enum TonType : byte
		{
			UNKNOWN = 0, INTERNATIONAL = 1, NATIONAL = 2, NETWORK_SPECIFIC = 3,
			SUBSCRIBER_NUMBER = 4, ALPHANUMERIC = 5, ABBREVIATED = 6
		}

		/// <summary>
		/// Numbering plan indicator, with its SMPP 3.4 value
		/// </summary>
		public enum NpiType : byte
		{
			UNKNOWN = 0, ISDN = 1, DATA = 3, TELEX = 4, LAND_MOBILE = 6,
			NATIONAL = 8, PRIVATE = 9, ERMES = 10, INTERNET = 14
		}

		/// <summary>
		/// The registered_delivery field; 0 asks for no receipt
		/// </summary>
		public enum RegisteredDeliveryType : byte
		{
			SMSC_DELIVERY_RECEIPT_REQUESTED = 1
		}

		/// <summary>
		/// The data_coding field, with its SMPP 3.4 value
		/// </summary>
		public enum DataCodingType : byte
		{
			DEFAULT = 0, IA5 = 1, OCTET_UNSPECIFIED = 2, LATIN1 = 3, OCTET_UNSPECIFIED_2 = 4,
			JIS = 5, CYRILLIC = 6, LATIN_HEBREW = 7, UCS2 = 8, PICTOGRAM = 9,
			ISO_2022_JP = 10, EXTENDED_KANJI_JIS = 13, KS_C_5601 = 14
		}

		/// <summary>
		/// The header fields: command_id, command_status and sequence_number
		/// </summary>
		public uint CommandId { get; private set; }
		public uint CommandStatus { get; set; }
		public uint SequenceNumber { get; set; }

		/// <summary>
		/// Creates a PDU of the given command_id, with an empty body until a request fills it
		/// </summary>
		public Pdu(uint commandId)
		{
			CommandId = commandId;
		}

		/// <summary>
		/// Reads the header of a PDU received from the SMSC
		/// </summary>
		public static Pdu FromHeader(byte[] header)
		{
			Pdu pdu = new Pdu(ReadUInt(header, 4));
			pdu.CommandStatus = ReadUInt(header, 8);
			pdu.SequenceNumber = ReadUInt(header, 12);
			return pdu;
		}

		/// <summary>
		/// Reads a big-endian 32-bit field at the given offset
		/// </summary>
		public static uint ReadUInt(byte[] bytes, int offset)
		{
			return (uint)(bytes[offset] << 24 | bytes[offset + 1] << 16 | bytes[offset + 2] << 8 | bytes[offset + 3]);
		}

		/// <summary>
		/// The whole PDU as it goes on the wire, its command_length counting header and body
		/// </summary>
		public byte[] GetBytes()
		{
			System.IO.MemoryStream pdu = new System.IO.MemoryStream();
			foreach(uint field in new uint[] { 0, CommandId, CommandStatus, SequenceNumber })
			{
				pdu.Write(new byte[] { (byte)(field >> 24), (byte)(field >> 16), (byte)(field >> 8), (byte)field }, 0, 4);
			}
			WriteBody(pdu);
			byte[] bytes = pdu.ToArray();
			bytes[0] = (byte)(bytes.Length >> 24);
			bytes[1] = (byte)(bytes.Length >> 16);
			bytes[2] = (byte)(bytes.Length >> 8);
			bytes[3] = (byte)bytes.Length;
			return bytes;
		}

		/// <summary>
		/// Writes the mandatory fields of the body in their SMPP 3.4 order
		/// </summary>
		protected virtual void WriteBody(System.IO.MemoryStream body)
		{
		}

		/// <summary>
		/// Writes an address as SMPP 3.4 lays it out: its TON, its NPI, then the C-octet string
		/// </summary>
		protected static void WriteAddress(System.IO.MemoryStream body, TonType ton, NpiType npi, string address)
		{
			body.WriteByte((byte)ton);
			body.WriteByte((byte)npi);
			WriteCString(body, address);
		}

		/// <summary>
		/// Writes a C-octet string: its ASCII bytes and a closing NUL; null writes the NUL alone
		/// </summary>
		protected static void WriteCString(System.IO.MemoryStream body, string value)
		{
			byte[] bytes = System.Text.Encoding.ASCII.GetBytes(value ?? "");
			body.Write(bytes, 0, bytes.Length);
			body.WriteByte(0);
		}
	}
}
