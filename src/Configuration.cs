namespace SMPPClient
{
	using System;
	using System.IO;
	using System.Xml.Serialization;

	/// <summary>
	/// The settings of SmppClient: the constructor loads them and Save Configuration writes them,
	/// as an XML file beside the program.
	/// </summary>
	public class Configuration
	{
		/// <summary>
		/// Type of number and numbering plan of both addresses, and the SMSC's port
		/// </summary>
		public uint SourceTon, SourceNpi, DestinationTon, DestinationNpi, Port;

		/// <summary>
		/// The addresses, the SMSC and its login, the options' service and bind type, and the two
		/// ticks, "true" or "false"
		/// </summary>
		public string SourceAddress, DestinationAddress, Host, SystemId, Password, ServiceType, BindType, ReplaceIfPresent, RegisterDelivery;

		/// <summary>
		/// The options' esm_class, data_coding, priority and enquire link interval in seconds
		/// </summary>
		public ushort ESM, DCS, Priority, EnquireLinkInterval;

		/// <summary>
		/// Reads the settings from the XML file at path
		/// </summary>
		public static Configuration Deserialize(string path)
		{
			using(System.IO.FileStream file = System.IO.File.OpenRead(path))
			{
				return (Configuration)new System.Xml.Serialization.XmlSerializer(typeof(Configuration)).Deserialize(file);
			}
		}

		/// <summary>
		/// Writes the settings to the XML file at path, replacing what it held
		/// </summary>
		public static void Serialize(string path, Configuration config)
		{
			using(System.IO.FileStream file = System.IO.File.Create(path))
			{
				new System.Xml.Serialization.XmlSerializer(typeof(Configuration)).Serialize(file, config);
			}
		}
	}
}
