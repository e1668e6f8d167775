/*
 * Runs a single-window SMPP client. At start the form reads its settings from a file next to the
 * executable, fills its boxes from them, and wires the bind and unbind responses of one
 * SMPPCommunicator to the status label. Bind hands that communicator the host, port and
 * credentials from the boxes, plus the bind type and enquire-link interval from the settings.
 * Send, Cancel and Query each build a request packet from the current box contents and pass it to
 * the same communicator. Options edits the in-memory settings, and Save Configuration copies the
 * boxes into them and writes the whole set back to the same file.
 */
namespace SMPPClient
{
	using System;
	using System.Drawing;
	using System.ComponentModel;
	using System.Windows.Forms;

	/// <summary>
	/// This class aims to provide a simple SMPP Client Application
	/// </summary>
	/// <remarks>
	/// <para>To make a client successfull it has two clear and prominent components:</para>
	/// <para>
	/// <list type="bullet">
	///   <item>
	///     <description>
	///	        Client Communication with SMSC (Short Message Service Center)
	///		or making TCP/IP connections
	///     </description>
	///   </item>
	///   <item>
	///     <description>
	///	        Creating SMPP protocol (also known as packets)
	///	        Which is the second component of client
	///     </description>
	///   </item>
	/// </list>
	/// </para>
	/// </remarks>
	public class SmppClient : System.Windows.Forms.Form
	{
		private System.ComponentModel.IContainer components;
		private System.Windows.Forms.MenuStrip menuStripSmppClient;
		private System.Windows.Forms.ToolStripMenuItem fileToolStripMenuItem;
		private System.Windows.Forms.ToolStripMenuItem exitToolStripMenuItem;
		private System.Windows.Forms.ToolStripMenuItem editToolStripMenuItem;
		private System.Windows.Forms.ToolStripMenuItem optionsToolStripMenuItem;
		private System.Windows.Forms.ToolStripMenuItem helpToolStripMenuItem;
		private System.Windows.Forms.ToolStripMenuItem aboutToolStripMenuItem;
		private System.Windows.Forms.StatusStrip statusStrip;
		private System.Windows.Forms.ToolStripStatusLabel toolStripStatusLabel;
		private System.Windows.Forms.TextBox textBoxSourceTon;
		private System.Windows.Forms.TextBox textBoxSourceNpi;
		private System.Windows.Forms.TextBox textBoxSourceAddress;
		private System.Windows.Forms.Button buttonBind;
		private System.Windows.Forms.Button buttonUnbind;
		private System.Windows.Forms.TextBox textBoxDestinationTon;
		private System.Windows.Forms.TextBox textBoxDestinationNpi;
		private System.Windows.Forms.TextBox textBoxDestinationAddress;
		private System.Windows.Forms.TextBox textBoxMessage;
		private System.Windows.Forms.Button buttonSend;
		private System.Windows.Forms.ToolStripStatusLabel toolStripStatusLabel1;
		private System.Windows.Forms.TextBox textBoxHost;
		private System.Windows.Forms.TextBox textBoxPort;
		private System.Windows.Forms.TextBox textBoxSystemId;
		private System.Windows.Forms.TextBox textBoxPassword;
		private System.Windows.Forms.PictureBox pictureBox1;
		private System.Windows.Forms.Label labelSource;
		private System.Windows.Forms.Label labelDestination;
		private System.Windows.Forms.Label labelMessage;
		private System.Windows.Forms.TextBox textBoxMessageId;
		private System.Windows.Forms.Label labelTon;
		private System.Windows.Forms.Label labelNpi;
		private System.Windows.Forms.Label labelLength;
		private System.Windows.Forms.Label labelCounter;
		private System.Windows.Forms.Label labelMessageId;
		private System.Windows.Forms.Button buttonCancel;
		private System.Windows.Forms.Button buttonQuery;
		private System.Windows.Forms.TextBox textBoxValidity;
		private System.Windows.Forms.Label labelValidityPeriod;
		private System.Windows.Forms.Label labelHost;
		private System.Windows.Forms.Label labelSystemId;
		private System.Windows.Forms.Label labelPort;
		private System.Windows.Forms.Label labelPassword;
		private System.Windows.Forms.TextBox textBoxScheduleDelivery;
		private System.Windows.Forms.CheckBox checkBoxReplaceIfPresent;
		private System.Windows.Forms.CheckBox checkBoxRegisterDelivery;
		private System.Windows.Forms.Label labelScheduleDelivery;
		private System.Windows.Forms.ErrorProvider errorProvider;
		private System.Windows.Forms.ToolStripMenuItem saveConfigurationToolStripMenuItem;

		/// <summary>
		/// The single connection object used by every button handler; its response events are wired
		/// once in the constructor.
		/// </summary>
		SMPP.SMPPCommunicator com;
		/// <summary>
		/// Settings loaded at start. The options dialog and Save Configuration change this object,
		/// and only Save Configuration writes it back to disk.
		/// </summary>
		Configuration config;
		/// <summary>
		/// Path of the settings file, reused by Save Configuration so reads and writes go to the
		/// same file.
		/// </summary>
		string configPath;

		/// <summary>
		/// This constructor is the default one to create an instance of SmppClient
		/// class
		/// </summary>
		public SmppClient()
		{
			//
			// Required for Windows Form Designer support
			//
			InitializeComponent();
			// Created before the event wiring below, so the handlers subscribe to the same
			// instance the buttons later use.
			com = new SMPP.SMPPCommunicator();
			configPath =  Application.ExecutablePath;
			// The settings sit beside the program, so "C:\Tools\SmppClient.exe" reads
			// "C:\Tools\SmppClient.config".
			configPath = System.IO.Path.ChangeExtension(configPath,"config");
			// Every box filled below reads from the deserialized settings.
			config = Configuration.Deserialize(configPath);

			// Subscribed before any Bind can be sent, so the first bind response already reaches
			// the status label.
			com.OnBindResp +=new SMPP.SMPPCommunicator.BindRespEventHandler(com_OnBindResp);
			com.OnUnboundResp +=new SMPP.SMPPCommunicator.UnbindRespEventHandler(com_OnUnbindResp);
			com.OnSubmitSmResp +=new SMPP.SMPPCommunicator.SubmitSmRespEventHandler(com_OnSubmitSmResp);

			// This block needs both the controls made by InitializeComponent and the loaded
			// settings, so it must come after both; numeric settings are shown as decimal text.
			textBoxSourceTon.Text = config.SourceTon.ToString();
			textBoxSourceNpi.Text = config.SourceNpi.ToString();
			textBoxSourceAddress.Text =  config.SourceAddress;
			textBoxDestinationTon.Text = config.DestinationTon.ToString();
			textBoxDestinationNpi.Text = config.DestinationNpi.ToString();
			textBoxDestinationAddress.Text = config.DestinationAddress;
			textBoxHost.Text = config.Host;
			textBoxPort.Text = config.Port.ToString();
			textBoxSystemId.Text = config.SystemId;
			textBoxPassword.Text = config.Password;

			// The flags are kept as strings, and only the exact lower-case text true ticks a box;
			// anything else, including True, leaves it unchecked.
			if(config.ReplaceIfPresent == "true")
			{
				checkBoxReplaceIfPresent.Checked = true;
			}
			if(config.RegisterDelivery == "true")
			{
				checkBoxRegisterDelivery.Checked = true;
			}

		}

		/// <summary>
		/// The main entry point for the application.
		/// </summary>
		[STAThread]
		static void Main()
		{
			// Runs the message loop on this STA thread until the form closes or Application.Exit
			// is called.
			Application.Run(new SmppClient());
		}

		/// <summary>
		/// Clean up any resources being used.
		/// </summary>
		protected override void Dispose( bool disposing )
		{
			// Designer components are released only on an explicit dispose, not when called from a
			// finalizer.
			if( disposing && components != null )
			{
				components.Dispose();
			}
			base.Dispose( disposing );
		}

		#region Windows Form Designer generated code
		/// <summary>
		/// Required method for Designer support - do not modify
		/// the contents of this method with the code editor.
		/// </summary>
		private void InitializeComponent()
		{
			this.components = new System.ComponentModel.Container();
			System.ComponentModel.ComponentResourceManager resources = new System.ComponentModel.ComponentResourceManager(typeof(SmppClient));
			this.menuStripSmppClient = new System.Windows.Forms.MenuStrip();
			this.fileToolStripMenuItem = new System.Windows.Forms.ToolStripMenuItem();
			this.saveConfigurationToolStripMenuItem = new System.Windows.Forms.ToolStripMenuItem();
			this.exitToolStripMenuItem = new System.Windows.Forms.ToolStripMenuItem();
			this.editToolStripMenuItem = new System.Windows.Forms.ToolStripMenuItem();
			this.optionsToolStripMenuItem = new System.Windows.Forms.ToolStripMenuItem();
			this.helpToolStripMenuItem = new System.Windows.Forms.ToolStripMenuItem();
			this.aboutToolStripMenuItem = new System.Windows.Forms.ToolStripMenuItem();
			this.statusStrip = new System.Windows.Forms.StatusStrip();
			this.toolStripStatusLabel = new System.Windows.Forms.ToolStripStatusLabel();
			this.toolStripStatusLabel1 = new System.Windows.Forms.ToolStripStatusLabel();
			this.textBoxSourceTon = new System.Windows.Forms.TextBox();
			this.textBoxSourceNpi = new System.Windows.Forms.TextBox();
			this.textBoxSourceAddress = new System.Windows.Forms.TextBox();
			this.buttonBind = new System.Windows.Forms.Button();
			this.buttonUnbind = new System.Windows.Forms.Button();
			this.textBoxDestinationTon = new System.Windows.Forms.TextBox();
			this.textBoxDestinationNpi = new System.Windows.Forms.TextBox();
			this.textBoxDestinationAddress = new System.Windows.Forms.TextBox();
			this.textBoxMessage = new System.Windows.Forms.TextBox();
			this.buttonSend = new System.Windows.Forms.Button();
			this.textBoxHost = new System.Windows.Forms.TextBox();
			this.textBoxPort = new System.Windows.Forms.TextBox();
			this.textBoxSystemId = new System.Windows.Forms.TextBox();
			this.textBoxPassword = new System.Windows.Forms.TextBox();
			this.pictureBox1 = new System.Windows.Forms.PictureBox();
			this.labelSource = new System.Windows.Forms.Label();
			this.labelDestination = new System.Windows.Forms.Label();
			this.labelMessage = new System.Windows.Forms.Label();
			this.textBoxMessageId = new System.Windows.Forms.TextBox();
			this.labelTon = new System.Windows.Forms.Label();
			this.labelNpi = new System.Windows.Forms.Label();
			this.labelLength = new System.Windows.Forms.Label();
			this.labelCounter = new System.Windows.Forms.Label();
			this.labelMessageId = new System.Windows.Forms.Label();
			this.buttonCancel = new System.Windows.Forms.Button();
			this.buttonQuery = new System.Windows.Forms.Button();
			this.textBoxValidity = new System.Windows.Forms.TextBox();
			this.labelValidityPeriod = new System.Windows.Forms.Label();
			this.labelHost = new System.Windows.Forms.Label();
			this.labelSystemId = new System.Windows.Forms.Label();
			this.labelPort = new System.Windows.Forms.Label();
			this.labelPassword = new System.Windows.Forms.Label();
			this.textBoxScheduleDelivery = new System.Windows.Forms.TextBox();
			this.checkBoxReplaceIfPresent = new System.Windows.Forms.CheckBox();
			this.checkBoxRegisterDelivery = new System.Windows.Forms.CheckBox();
			this.labelScheduleDelivery = new System.Windows.Forms.Label();
			this.errorProvider = new System.Windows.Forms.ErrorProvider(this.components);
			this.menuStripSmppClient.SuspendLayout();
			this.statusStrip.SuspendLayout();
			((System.ComponentModel.ISupportInitialize)(this.pictureBox1)).BeginInit();
			((System.ComponentModel.ISupportInitialize)(this.errorProvider)).BeginInit();
			this.SuspendLayout();
			// 
			// menuStripSmppClient
			// 
			this.menuStripSmppClient.BackColor = System.Drawing.Color.Black;
			this.menuStripSmppClient.Items.AddRange(new System.Windows.Forms.ToolStripItem[] {
				this.fileToolStripMenuItem,
				this.editToolStripMenuItem,
				this.helpToolStripMenuItem});
			this.menuStripSmppClient.Location = new System.Drawing.Point(0, 0);
			this.menuStripSmppClient.Name = "menuStripSmppClient";
			this.menuStripSmppClient.Size = new System.Drawing.Size(455, 24);
			this.menuStripSmppClient.TabIndex = 0;
			this.menuStripSmppClient.Text = "menuStrip1";
			// 
			// fileToolStripMenuItem
			// 
			this.fileToolStripMenuItem.BackColor = System.Drawing.Color.Black;
			this.fileToolStripMenuItem.DropDownItems.AddRange(new System.Windows.Forms.ToolStripItem[] {
				this.saveConfigurationToolStripMenuItem,
				this.exitToolStripMenuItem});
			this.fileToolStripMenuItem.ForeColor = System.Drawing.Color.White;
			this.fileToolStripMenuItem.Name = "fileToolStripMenuItem";
			this.fileToolStripMenuItem.Size = new System.Drawing.Size(35, 20);
			this.fileToolStripMenuItem.Text = "File";
			// 
			// saveConfigurationToolStripMenuItem
			// 
			this.saveConfigurationToolStripMenuItem.Name = "saveConfigurationToolStripMenuItem";
			this.saveConfigurationToolStripMenuItem.Size = new System.Drawing.Size(166, 22);
			this.saveConfigurationToolStripMenuItem.Text = "Save Configuration";
			this.saveConfigurationToolStripMenuItem.Click += new System.EventHandler(this.saveConfigurationToolStripMenuItem_Click);
			// 
			// exitToolStripMenuItem
			// 
			this.exitToolStripMenuItem.Name = "exitToolStripMenuItem";
			this.exitToolStripMenuItem.Size = new System.Drawing.Size(166, 22);
			this.exitToolStripMenuItem.Text = "Exit";
			this.exitToolStripMenuItem.Click += new System.EventHandler(this.exitToolStripMenuItem_Click);
			// 
			// editToolStripMenuItem
			// 
			this.editToolStripMenuItem.DropDownItems.AddRange(new System.Windows.Forms.ToolStripItem[] {
				this.optionsToolStripMenuItem});
			this.editToolStripMenuItem.ForeColor = System.Drawing.Color.White;
			this.editToolStripMenuItem.Name = "editToolStripMenuItem";
			this.editToolStripMenuItem.Size = new System.Drawing.Size(37, 20);
			this.editToolStripMenuItem.Text = "Edit";
			this.editToolStripMenuItem.Click += new System.EventHandler(this.editToolStripMenuItem_Click);
			// 
			// optionsToolStripMenuItem
			// 
			this.optionsToolStripMenuItem.Name = "optionsToolStripMenuItem";
			this.optionsToolStripMenuItem.Size = new System.Drawing.Size(111, 22);
			this.optionsToolStripMenuItem.Text = "Options";
			this.optionsToolStripMenuItem.Click += new System.EventHandler(this.optionsToolStripMenuItem_Click);
			// 
			// helpToolStripMenuItem
			// 
			this.helpToolStripMenuItem.DropDownItems.AddRange(new System.Windows.Forms.ToolStripItem[] {
				this.aboutToolStripMenuItem});
			this.helpToolStripMenuItem.ForeColor = System.Drawing.Color.White;
			this.helpToolStripMenuItem.Name = "helpToolStripMenuItem";
			this.helpToolStripMenuItem.Size = new System.Drawing.Size(40, 20);
			this.helpToolStripMenuItem.Text = "Help";
			// 
			// aboutToolStripMenuItem
			// 
			this.aboutToolStripMenuItem.Name = "aboutToolStripMenuItem";
			this.aboutToolStripMenuItem.Size = new System.Drawing.Size(103, 22);
			this.aboutToolStripMenuItem.Text = "About";
			this.aboutToolStripMenuItem.Click += new System.EventHandler(this.aboutToolStripMenuItem_Click);
			// 
			// statusStrip
			// 
			this.statusStrip.Items.AddRange(new System.Windows.Forms.ToolStripItem[] {
				this.toolStripStatusLabel,
				this.toolStripStatusLabel1});
			this.statusStrip.Location = new System.Drawing.Point(0, 566);
			this.statusStrip.Name = "statusStrip";
			this.statusStrip.Size = new System.Drawing.Size(455, 22);
			this.statusStrip.TabIndex = 1;
			this.statusStrip.Text = "Disconnected";
			// 
			// toolStripStatusLabel
			// 
			this.toolStripStatusLabel.ForeColor = System.Drawing.Color.White;
			this.toolStripStatusLabel.Name = "toolStripStatusLabel";
			this.toolStripStatusLabel.Size = new System.Drawing.Size(0, 17);
			this.toolStripStatusLabel.Click += new System.EventHandler(this.toolStripStatusLabel_Click);
			// 
			// toolStripStatusLabel1
			// 
			this.toolStripStatusLabel1.BackColor = System.Drawing.SystemColors.Control;
			this.toolStripStatusLabel1.ForeColor = System.Drawing.Color.Black;
			this.toolStripStatusLabel1.Name = "toolStripStatusLabel1";
			this.toolStripStatusLabel1.Size = new System.Drawing.Size(71, 17);
			this.toolStripStatusLabel1.Text = "Disconnected";
			// 
			// textBoxSourceTon
			// 
			this.textBoxSourceTon.Location = new System.Drawing.Point(101, 104);
			this.textBoxSourceTon.MaxLength = 1;
			this.textBoxSourceTon.Name = "textBoxSourceTon";
			this.textBoxSourceTon.Size = new System.Drawing.Size(26, 20);
			this.textBoxSourceTon.TabIndex = 2;
			this.textBoxSourceTon.TextAlign = System.Windows.Forms.HorizontalAlignment.Center;
			this.textBoxSourceTon.Validating += new System.ComponentModel.CancelEventHandler(this.textBoxSourceTon_Validating);
			// 
			// textBoxSourceNpi
			// 
			this.textBoxSourceNpi.Location = new System.Drawing.Point(151, 104);
			this.textBoxSourceNpi.MaxLength = 1;
			this.textBoxSourceNpi.Name = "textBoxSourceNpi";
			this.textBoxSourceNpi.Size = new System.Drawing.Size(26, 20);
			this.textBoxSourceNpi.TabIndex = 3;
			this.textBoxSourceNpi.TextAlign = System.Windows.Forms.HorizontalAlignment.Center;
			this.textBoxSourceNpi.Validating += new System.ComponentModel.CancelEventHandler(this.textBoxSourceNpi_Validating);
			// 
			// textBoxSourceAddress
			// 
			this.textBoxSourceAddress.Location = new System.Drawing.Point(201, 105);
			this.textBoxSourceAddress.MaxLength = 12;
			this.textBoxSourceAddress.Name = "textBoxSourceAddress";
			this.textBoxSourceAddress.Size = new System.Drawing.Size(156, 20);
			this.textBoxSourceAddress.TabIndex = 4;
			// 
			// buttonBind
			// 
			this.buttonBind.Location = new System.Drawing.Point(363, 105);
			this.buttonBind.Name = "buttonBind";
			this.buttonBind.Size = new System.Drawing.Size(75, 23);
			this.buttonBind.TabIndex = 17;
			this.buttonBind.Text = "Bind";
			this.buttonBind.UseVisualStyleBackColor = true;
			this.buttonBind.Click += new System.EventHandler(this.buttonBind_Click);
			// 
			// buttonUnbind
			// 
			this.buttonUnbind.Location = new System.Drawing.Point(363, 137);
			this.buttonUnbind.Name = "buttonUnbind";
			this.buttonUnbind.Size = new System.Drawing.Size(75, 23);
			this.buttonUnbind.TabIndex = 18;
			this.buttonUnbind.Text = "Unbind";
			this.buttonUnbind.UseVisualStyleBackColor = true;
			this.buttonUnbind.Click += new System.EventHandler(this.buttonUnbind_Click);
			// 
			// textBoxDestinationTon
			// 
			this.textBoxDestinationTon.Location = new System.Drawing.Point(101, 140);
			this.textBoxDestinationTon.MaxLength = 1;
			this.textBoxDestinationTon.Name = "textBoxDestinationTon";
			this.textBoxDestinationTon.Size = new System.Drawing.Size(26, 20);
			this.textBoxDestinationTon.TabIndex = 5;
			this.textBoxDestinationTon.TextAlign = System.Windows.Forms.HorizontalAlignment.Center;
			this.textBoxDestinationTon.Validating += new System.ComponentModel.CancelEventHandler(this.textBoxDestinationTon_Validating);
			// 
			// textBoxDestinationNpi
			// 
			this.textBoxDestinationNpi.Location = new System.Drawing.Point(151, 140);
			this.textBoxDestinationNpi.MaxLength = 1;
			this.textBoxDestinationNpi.Name = "textBoxDestinationNpi";
			this.textBoxDestinationNpi.Size = new System.Drawing.Size(26, 20);
			this.textBoxDestinationNpi.TabIndex = 6;
			this.textBoxDestinationNpi.TextAlign = System.Windows.Forms.HorizontalAlignment.Center;
			this.textBoxDestinationNpi.Validating += new System.ComponentModel.CancelEventHandler(this.textBoxDestinationNpi_Validating);
			// 
			// textBoxDestinationAddress
			// 
			this.textBoxDestinationAddress.Location = new System.Drawing.Point(201, 140);
			this.textBoxDestinationAddress.MaxLength = 12;
			this.textBoxDestinationAddress.Name = "textBoxDestinationAddress";
			this.textBoxDestinationAddress.Size = new System.Drawing.Size(156, 20);
			this.textBoxDestinationAddress.TabIndex = 7;
			// 
			// textBoxMessage
			// 
			this.textBoxMessage.Location = new System.Drawing.Point(101, 175);
			this.textBoxMessage.Multiline = true;
			this.textBoxMessage.Name = "textBoxMessage";
			this.textBoxMessage.ScrollBars = System.Windows.Forms.ScrollBars.Vertical;
			this.textBoxMessage.Size = new System.Drawing.Size(262, 156);
			this.textBoxMessage.TabIndex = 8;
			this.textBoxMessage.TextChanged += new System.EventHandler(this.textBoxMessage_TextChanged);
			// 
			// buttonSend
			// 
			this.buttonSend.Location = new System.Drawing.Point(288, 337);
			this.buttonSend.Name = "buttonSend";
			this.buttonSend.Size = new System.Drawing.Size(75, 23);
			this.buttonSend.TabIndex = 11;
			this.buttonSend.Text = "Send";
			this.buttonSend.UseVisualStyleBackColor = true;
			this.buttonSend.Click += new System.EventHandler(this.buttonSend_Click);
			// 
			// textBoxHost
			// 
			this.textBoxHost.Location = new System.Drawing.Point(101, 467);
			this.textBoxHost.Name = "textBoxHost";
			this.textBoxHost.Size = new System.Drawing.Size(100, 20);
			this.textBoxHost.TabIndex = 12;
			// 
			// textBoxPort
			// 
			this.textBoxPort.Location = new System.Drawing.Point(257, 467);
			this.textBoxPort.Name = "textBoxPort";
			this.textBoxPort.Size = new System.Drawing.Size(100, 20);
			this.textBoxPort.TabIndex = 13;
			// 
			// textBoxSystemId
			// 
			this.textBoxSystemId.Location = new System.Drawing.Point(101, 493);
			this.textBoxSystemId.Name = "textBoxSystemId";
			this.textBoxSystemId.Size = new System.Drawing.Size(100, 20);
			this.textBoxSystemId.TabIndex = 14;
			// 
			// textBoxPassword
			// 
			this.textBoxPassword.Location = new System.Drawing.Point(257, 493);
			this.textBoxPassword.Name = "textBoxPassword";
			this.textBoxPassword.Size = new System.Drawing.Size(100, 20);
			this.textBoxPassword.TabIndex = 15;
			// 
			// pictureBox1
			// 
			this.pictureBox1.Image = ((System.Drawing.Image)(resources.GetObject("pictureBox1.Image")));
			this.pictureBox1.Location = new System.Drawing.Point(0, 27);
			this.pictureBox1.Name = "pictureBox1";
			this.pictureBox1.Size = new System.Drawing.Size(80, 60);
			this.pictureBox1.TabIndex = 16;
			this.pictureBox1.TabStop = false;
			// 
			// labelSource
			// 
			this.labelSource.AutoSize = true;
			this.labelSource.ForeColor = System.Drawing.Color.White;
			this.labelSource.Location = new System.Drawing.Point(54, 108);
			this.labelSource.Name = "labelSource";
			this.labelSource.Size = new System.Drawing.Size(41, 13);
			this.labelSource.TabIndex = 17;
			this.labelSource.Text = "Source";
			// 
			// labelDestination
			// 
			this.labelDestination.AutoSize = true;
			this.labelDestination.ForeColor = System.Drawing.Color.White;
			this.labelDestination.Location = new System.Drawing.Point(35, 142);
			this.labelDestination.Name = "labelDestination";
			this.labelDestination.Size = new System.Drawing.Size(60, 13);
			this.labelDestination.TabIndex = 18;
			this.labelDestination.Text = "Destination";
			// 
			// labelMessage
			// 
			this.labelMessage.AutoSize = true;
			this.labelMessage.ForeColor = System.Drawing.Color.White;
			this.labelMessage.Location = new System.Drawing.Point(45, 175);
			this.labelMessage.Name = "labelMessage";
			this.labelMessage.Size = new System.Drawing.Size(50, 13);
			this.labelMessage.TabIndex = 19;
			this.labelMessage.Text = "Message";
			// 
			// textBoxMessageId
			// 
			this.textBoxMessageId.Location = new System.Drawing.Point(101, 376);
			this.textBoxMessageId.Name = "textBoxMessageId";
			this.textBoxMessageId.Size = new System.Drawing.Size(100, 20);
			this.textBoxMessageId.TabIndex = 20;
			// 
			// labelTon
			// 
			this.labelTon.AutoSize = true;
			this.labelTon.ForeColor = System.Drawing.Color.White;
			this.labelTon.Location = new System.Drawing.Point(101, 85);
			this.labelTon.Name = "labelTon";
			this.labelTon.Size = new System.Drawing.Size(30, 13);
			this.labelTon.TabIndex = 21;
			this.labelTon.Text = "TON";
			// 
			// labelNpi
			// 
			this.labelNpi.AutoSize = true;
			this.labelNpi.ForeColor = System.Drawing.Color.White;
			this.labelNpi.Location = new System.Drawing.Point(151, 84);
			this.labelNpi.Name = "labelNpi";
			this.labelNpi.Size = new System.Drawing.Size(25, 13);
			this.labelNpi.TabIndex = 22;
			this.labelNpi.Text = "NPI";
			// 
			// labelLength
			// 
			this.labelLength.AutoSize = true;
			this.labelLength.ForeColor = System.Drawing.Color.White;
			this.labelLength.Location = new System.Drawing.Point(101, 337);
			this.labelLength.Name = "labelLength";
			this.labelLength.Size = new System.Drawing.Size(40, 13);
			this.labelLength.TabIndex = 23;
			this.labelLength.Text = "Length";
			// 
			// labelCounter
			// 
			this.labelCounter.AutoSize = true;
			this.labelCounter.ForeColor = System.Drawing.Color.White;
			this.labelCounter.Location = new System.Drawing.Point(147, 337);
			this.labelCounter.Name = "labelCounter";
			this.labelCounter.Size = new System.Drawing.Size(13, 13);
			this.labelCounter.TabIndex = 24;
			this.labelCounter.Text = "0";
			// 
			// labelMessageId
			// 
			this.labelMessageId.AutoSize = true;
			this.labelMessageId.ForeColor = System.Drawing.Color.White;
			this.labelMessageId.Location = new System.Drawing.Point(36, 376);
			this.labelMessageId.Name = "labelMessageId";
			this.labelMessageId.Size = new System.Drawing.Size(59, 13);
			this.labelMessageId.TabIndex = 25;
			this.labelMessageId.Text = "MessageId";
			// 
			// buttonCancel
			// 
			this.buttonCancel.Location = new System.Drawing.Point(207, 374);
			this.buttonCancel.Name = "buttonCancel";
			this.buttonCancel.Size = new System.Drawing.Size(75, 23);
			this.buttonCancel.TabIndex = 26;
			this.buttonCancel.Text = "Cancel";
			this.buttonCancel.UseVisualStyleBackColor = true;
			this.buttonCancel.Click += new System.EventHandler(this.buttonCancel_Click);
			// 
			// buttonQuery
			// 
			this.buttonQuery.Location = new System.Drawing.Point(288, 374);
			this.buttonQuery.Name = "buttonQuery";
			this.buttonQuery.Size = new System.Drawing.Size(75, 23);
			this.buttonQuery.TabIndex = 27;
			this.buttonQuery.Text = "Query";
			this.buttonQuery.UseVisualStyleBackColor = true;
			this.buttonQuery.Click += new System.EventHandler(this.buttonQuery_Click);
			// 
			// textBoxValidity
			// 
			this.textBoxValidity.Location = new System.Drawing.Point(101, 403);
			this.textBoxValidity.Name = "textBoxValidity";
			this.textBoxValidity.Size = new System.Drawing.Size(100, 20);
			this.textBoxValidity.TabIndex = 28;
			// 
			// labelValidityPeriod
			// 
			this.labelValidityPeriod.AutoSize = true;
			this.labelValidityPeriod.ForeColor = System.Drawing.Color.White;
			this.labelValidityPeriod.Location = new System.Drawing.Point(22, 406);
			this.labelValidityPeriod.Name = "labelValidityPeriod";
			this.labelValidityPeriod.Size = new System.Drawing.Size(73, 13);
			this.labelValidityPeriod.TabIndex = 29;
			this.labelValidityPeriod.Text = "Validity Period";
			// 
			// labelHost
			// 
			this.labelHost.AutoSize = true;
			this.labelHost.ForeColor = System.Drawing.Color.White;
			this.labelHost.Location = new System.Drawing.Point(66, 467);
			this.labelHost.Name = "labelHost";
			this.labelHost.Size = new System.Drawing.Size(29, 13);
			this.labelHost.TabIndex = 30;
			this.labelHost.Text = "Host";
			// 
			// labelSystemId
			// 
			this.labelSystemId.AutoSize = true;
			this.labelSystemId.ForeColor = System.Drawing.Color.White;
			this.labelSystemId.Location = new System.Drawing.Point(45, 496);
			this.labelSystemId.Name = "labelSystemId";
			this.labelSystemId.Size = new System.Drawing.Size(50, 13);
			this.labelSystemId.TabIndex = 31;
			this.labelSystemId.Text = "SystemId";
			// 
			// labelPort
			// 
			this.labelPort.AutoSize = true;
			this.labelPort.ForeColor = System.Drawing.Color.White;
			this.labelPort.Location = new System.Drawing.Point(204, 473);
			this.labelPort.Name = "labelPort";
			this.labelPort.Size = new System.Drawing.Size(26, 13);
			this.labelPort.TabIndex = 32;
			this.labelPort.Text = "Port";
			// 
			// labelPassword
			// 
			this.labelPassword.AutoSize = true;
			this.labelPassword.ForeColor = System.Drawing.Color.White;
			this.labelPassword.Location = new System.Drawing.Point(204, 500);
			this.labelPassword.Name = "labelPassword";
			this.labelPassword.Size = new System.Drawing.Size(53, 13);
			this.labelPassword.TabIndex = 33;
			this.labelPassword.Text = "Password";
			// 
			// textBoxScheduleDelivery
			// 
			this.textBoxScheduleDelivery.Location = new System.Drawing.Point(101, 430);
			this.textBoxScheduleDelivery.Name = "textBoxScheduleDelivery";
			this.textBoxScheduleDelivery.Size = new System.Drawing.Size(100, 20);
			this.textBoxScheduleDelivery.TabIndex = 34;
			// 
			// checkBoxReplaceIfPresent
			// 
			this.checkBoxReplaceIfPresent.AutoSize = true;
			this.checkBoxReplaceIfPresent.ForeColor = System.Drawing.Color.White;
			this.checkBoxReplaceIfPresent.Location = new System.Drawing.Point(207, 403);
			this.checkBoxReplaceIfPresent.Name = "checkBoxReplaceIfPresent";
			this.checkBoxReplaceIfPresent.Size = new System.Drawing.Size(114, 17);
			this.checkBoxReplaceIfPresent.TabIndex = 36;
			this.checkBoxReplaceIfPresent.Text = "Replace If Present";
			this.checkBoxReplaceIfPresent.UseVisualStyleBackColor = true;
			// 
			// checkBoxRegisterDelivery
			// 
			this.checkBoxRegisterDelivery.AutoSize = true;
			this.checkBoxRegisterDelivery.ForeColor = System.Drawing.Color.White;
			this.checkBoxRegisterDelivery.Location = new System.Drawing.Point(207, 430);
			this.checkBoxRegisterDelivery.Name = "checkBoxRegisterDelivery";
			this.checkBoxRegisterDelivery.Size = new System.Drawing.Size(103, 17);
			this.checkBoxRegisterDelivery.TabIndex = 37;
			this.checkBoxRegisterDelivery.Text = "RegisterDelivery";
			this.checkBoxRegisterDelivery.UseVisualStyleBackColor = true;
			// 
			// labelScheduleDelivery
			// 
			this.labelScheduleDelivery.AutoSize = true;
			this.labelScheduleDelivery.ForeColor = System.Drawing.Color.White;
			this.labelScheduleDelivery.Location = new System.Drawing.Point(2, 433);
			this.labelScheduleDelivery.Name = "labelScheduleDelivery";
			this.labelScheduleDelivery.Size = new System.Drawing.Size(93, 13);
			this.labelScheduleDelivery.TabIndex = 38;
			this.labelScheduleDelivery.Text = "Schedule Delivery";
			// 
			// errorProvider
			// 
			this.errorProvider.ContainerControl = this;
			// 
			// SmppClient
			// 
			this.AutoScaleDimensions = new System.Drawing.SizeF(6F, 13F);
			this.AutoScaleMode = System.Windows.Forms.AutoScaleMode.Font;
			this.BackColor = System.Drawing.Color.Black;
			this.ClientSize = new System.Drawing.Size(455, 588);
			this.Controls.Add(this.labelScheduleDelivery);
			this.Controls.Add(this.checkBoxRegisterDelivery);
			this.Controls.Add(this.checkBoxReplaceIfPresent);
			this.Controls.Add(this.textBoxScheduleDelivery);
			this.Controls.Add(this.labelPassword);
			this.Controls.Add(this.labelPort);
			this.Controls.Add(this.labelSystemId);
			this.Controls.Add(this.labelHost);
			this.Controls.Add(this.labelValidityPeriod);
			this.Controls.Add(this.textBoxValidity);
			this.Controls.Add(this.buttonQuery);
			this.Controls.Add(this.buttonCancel);
			this.Controls.Add(this.labelMessageId);
			this.Controls.Add(this.labelCounter);
			this.Controls.Add(this.labelLength);
			this.Controls.Add(this.labelNpi);
			this.Controls.Add(this.labelTon);
			this.Controls.Add(this.textBoxMessageId);
			this.Controls.Add(this.labelMessage);
			this.Controls.Add(this.labelDestination);
			this.Controls.Add(this.labelSource);
			this.Controls.Add(this.pictureBox1);
			this.Controls.Add(this.textBoxPassword);
			this.Controls.Add(this.textBoxSystemId);
			this.Controls.Add(this.textBoxPort);
			this.Controls.Add(this.textBoxHost);
			this.Controls.Add(this.buttonSend);
			this.Controls.Add(this.textBoxMessage);
			this.Controls.Add(this.textBoxDestinationAddress);
			this.Controls.Add(this.textBoxDestinationNpi);
			this.Controls.Add(this.textBoxDestinationTon);
			this.Controls.Add(this.buttonUnbind);
			this.Controls.Add(this.buttonBind);
			this.Controls.Add(this.textBoxSourceAddress);
			this.Controls.Add(this.textBoxSourceNpi);
			this.Controls.Add(this.textBoxSourceTon);
			this.Controls.Add(this.statusStrip);
			this.Controls.Add(this.menuStripSmppClient);
			this.ForeColor = System.Drawing.Color.Black;
			this.FormBorderStyle = System.Windows.Forms.FormBorderStyle.FixedSingle;
			this.MainMenuStrip = this.menuStripSmppClient;
			this.MaximizeBox = false;
			this.Name = "SmppClient";
			this.Text = "SmppClient";
			this.FormClosing += new System.Windows.Forms.FormClosingEventHandler(this.SmppClient_FormClosing);
			this.Load += new System.EventHandler(this.SmppClient_Load);
			this.menuStripSmppClient.ResumeLayout(false);
			this.menuStripSmppClient.PerformLayout();
			this.statusStrip.ResumeLayout(false);
			this.statusStrip.PerformLayout();
			((System.ComponentModel.ISupportInitialize)(this.pictureBox1)).EndInit();
			((System.ComponentModel.ISupportInitialize)(this.errorProvider)).EndInit();
			this.ResumeLayout(false);
			this.PerformLayout();
		}
		#endregion

		private void com_OnBindResp( object sender, SMPP.EventObject.BindRespEventArgs args)
		{

			// A command status of zero is the SMPP success code; any other status leaves the label
			// text unchanged.
			if(args.ResponsePdu.CommandStatus == 0x00000000 )
			{
				this.toolStripStatusLabel1.Text ="Connected"; 
			}
		}
		private void com_OnUnbindResp( object sender, SMPP.EventObject.UnbindRespEventArgs args)
		{
			// As with bind, only a zero status changes the label, here back to Disconnected.
			if(args.ResponsePdu.CommandStatus ==0x00000000 )
			{
				this.toolStripStatusLabel1.Text ="Disconnected";
			}
		}
		/// <summary>
		/// The body is empty, so the message id is never filled in from a response and
		/// textBoxMessageId must be typed before Cancel or Query.
		/// </summary>
		private void com_OnSubmitSmResp( object sender, SMPP.EventObject.SubmitSmRespEventArgs args)
		{

		}


		/// <summary>
		/// This Exit button close the application
		/// </summary>
		/// <param name="sender">Sender is pointer to the exit button which is clicked</param>
		/// <param name="e">e is the Event is generated when exit button is clicked</param>
		private void exitToolStripMenuItem_Click(object sender, System.EventArgs e)
		{
			// Ends the message loop; the form's FormClosing handler still runs on this path, so an
			// unbind is sent here too.
			Application.Exit();
		}

		private void editToolStripMenuItem_Click(object sender, System.EventArgs e)
		{

		}

		private void SmppClient_Load(object sender, System.EventArgs e)
		{
		}

		/// <summary>
		/// Copies the connection boxes into the communicator on each press, so edits made since the
		/// last bind take effect; the bind type and enquire-link interval come from the settings,
		/// not from the form.
		/// </summary>
		private void buttonBind_Click(object sender, System.EventArgs e)
		{
			
			com.Host =  textBoxHost.Text;
			// The port is held as uint in config and goes through ushort here, so any port up to
			// 65535 binds; an empty box or non-digits throw FormatException before Bind is reached.
			com.Port = ushort.Parse(textBoxPort.Text);
			com.SystemId = textBoxSystemId.Text;
			com.Password =textBoxPassword.Text;
			
			// The bind type is chosen by exact string match; only Trasmitter and Receiver select
			// something other than transceiver, and every other value, including empty text, ends
			// up as transceiver.
			switch(config.BindType)
			{
				case "Transceiver":
				com.BindType = SMPP.Packet.Request.SmppBind.BindingType.BindAsTransceiver;
					break;
				case "Trasmitter":
				com.BindType = SMPP.Packet.Request.SmppBind.BindingType.BindAsTransmitter;
					break;
				case "Receiver":
				com.BindType = SMPP.Packet.Request.SmppBind.BindingType.BindAsReceiver;
					break;
				default:
				com.BindType = SMPP.Packet.Request.SmppBind.BindingType.BindAsTransceiver;
					break;


			}
			// The unsigned setting goes through its text into a short, so 30 stays 30, while
			// anything above 32767 throws OverflowException and Bind is never reached.
			com.EnquireLinkInterval=short.Parse(config.EnquireLinkInterval.ToString());

			// The status label changes only later, when com_OnBindResp sees a success response.
			com.Bind();
		}

		private void toolStripStatusLabel_Click(object sender, System.EventArgs e)
		{
		
		}

		private void buttonUnbind_Click(object sender, System.EventArgs e)
		{
			// The label returns to Disconnected only when com_OnUnbindResp sees a success status.
			com.Unbind();
		}

		private void textBoxMessage_TextChanged(object sender, System.EventArgs e)
		{
			// Counts characters, not encoded bytes: Hello shows 5, while with DCS 8 the UCS2
			// payload sent for it is 10 bytes.
			labelCounter.Text = textBoxMessage.Text.Length.ToString();
		}

		private void textBoxSourceTon_Validating(object sender, System.ComponentModel.CancelEventArgs e)
		{
			try
			{
				// MaxLength 1 limits the box to one character, so this accepts 0 through 6 and
				// flags letters, an empty box and 7 to 9. The error icon is the only effect:
				// e.Cancel is never set, so focus can still leave the box.
				ushort value = ushort.Parse(textBoxSourceTon.Text);
				if ( value > 0x06 )
				{
					throw new FormatException();
				}
				// Setting an empty message removes the icon left by an earlier bad entry.
				errorProvider.SetError(textBoxSourceTon,"");
			}
			catch ( FormatException )
			{
				errorProvider.SetError(textBoxSourceTon,"Invalid Ton\n0-Unknown\n1-International\n2-National\n3-Network Specific\n4-Subscriber Number\n5-Alphanumeric\n6-Abbriviated");
			}
		}

		private void textBoxSourceNpi_Validating(object sender, System.ComponentModel.CancelEventArgs e)
		{
			try
			{
				// Same scheme as the TON box but with a range of 0 to 8, matching the nine NPI
				// names in the error text.
				ushort value = ushort.Parse(textBoxSourceNpi.Text);
				if ( value > 0x08 )
				{
					throw new FormatException();
				}
				errorProvider.SetError(textBoxSourceNpi,"");
			}
			catch ( FormatException )
			{
				errorProvider.SetError(textBoxSourceNpi,"Invalid Npi\n0-Unknown\n1-ISDN(E163/E164)\n2-Data(X.121)\n3-Telex(F.69)\n4-Land Mobile(E.212)\n5-National\n6-Private\n7-ERMES\n8-Internet(IP)");
			}
		}

		private void textBoxDestinationTon_Validating(object sender, System.ComponentModel.CancelEventArgs e)
		{
			try
			{
				// Same check as the source TON box, applied to the destination.
				ushort value = ushort.Parse(textBoxDestinationTon.Text);
				if ( value > 0x06 )
				{
					throw new FormatException();
				}
				errorProvider.SetError(textBoxDestinationTon,"");
			}
			catch ( FormatException )
			{
				errorProvider.SetError(textBoxDestinationTon,"Invalid Ton\n0-Unknown\n1-International\n2-National\n3-Network Specific\n4-Subscriber Number\n5-Alphanumeric\n6-Abbriviated");
			}
		}

		private void textBoxDestinationNpi_Validating(object sender, System.ComponentModel.CancelEventArgs e)
		{
			try
			{
				// Same check as the source NPI box, applied to the destination.
				ushort value = ushort.Parse(textBoxDestinationNpi.Text);
				if ( value > 0x08 )
				{
					throw new FormatException();
				}
				errorProvider.SetError(textBoxDestinationNpi,"");
			}
			catch ( FormatException )
			{
				errorProvider.SetError(textBoxDestinationNpi,"Invalid Npi\n0-Unknown\n1-ISDN(E163/E164)\n2-Data(X.121)\n3-Telex(F.69)\n4-Land Mobile(E.212)\n5-National\n6-Private\n7-ERMES\n8-Internet(IP)");
			}
		}

		private void buttonSend_Click(object sender, System.EventArgs e)
		{
			// Builds one submit request from the current boxes. The TON and NPI boxes are parsed
			// again here, so an empty box throws FormatException even though validation only
			// marked it.
			SMPP.Packet.Request.SmppSubmitSm  submitSm =new SMPP.Packet.Request.SmppSubmitSm();



			short sourceAddressTon = short.Parse(textBoxSourceTon.Text);
			// Digits map one to one onto the TON names listed in the validation message; a value
			// with no case leaves the request's TON as constructed.
			switch(sourceAddressTon)
			{
				
				case 0:
					submitSm.SourceAddressTon = SMPP.Packet.Pdu.TonType.UNKNOWN;
					break;
				case 1:
					submitSm.SourceAddressTon = SMPP.Packet.Pdu.TonType.INTERNATIONAL;
					break;
				case 2:
					submitSm.SourceAddressTon = SMPP.Packet.Pdu.TonType.NATIONAL;
					break;
				case 3:
					submitSm.SourceAddressTon = SMPP.Packet.Pdu.TonType.NETWORK_SPECIFIC;
					break;
				case 4:
					submitSm.SourceAddressTon = SMPP.Packet.Pdu.TonType.SUBSCRIBER_NUMBER;
					break;
				case 5:
					submitSm.SourceAddressTon = SMPP.Packet.Pdu.TonType.ALPHANUMERIC;
					break;
				case 6:
					submitSm.SourceAddressTon = SMPP.Packet.Pdu.TonType.ABBREVIATED;
					break;
			}
			short sourceAddressNpi = short.Parse(textBoxSourceNpi.Text);

			// NPI digits 0 to 8 map the same way, in the order of the names in the NPI error text.
			switch(sourceAddressNpi)
			{
				
				case 0:
					submitSm.SourceAddressNpi = SMPP.Packet.Pdu.NpiType.UNKNOWN;
					break;
				case 1:
					submitSm.SourceAddressNpi = SMPP.Packet.Pdu.NpiType.ISDN;
					break;
				case 2:
					submitSm.SourceAddressNpi = SMPP.Packet.Pdu.NpiType.DATA;
					break;
				case 3:
					submitSm.SourceAddressNpi = SMPP.Packet.Pdu.NpiType.TELEX;
					break;
				case 4:
					submitSm.SourceAddressNpi = SMPP.Packet.Pdu.NpiType.LAND_MOBILE;
					break;
				case 5:
					submitSm.SourceAddressNpi = SMPP.Packet.Pdu.NpiType.NATIONAL;
					break;
				case 6:
					submitSm.SourceAddressNpi = SMPP.Packet.Pdu.NpiType.PRIVATE;
					break;
				case 7:
					submitSm.SourceAddressNpi = SMPP.Packet.Pdu.NpiType.ERMES;
					break;
				case 8:
					submitSm.SourceAddressNpi = SMPP.Packet.Pdu.NpiType.INTERNET;
					break;
			}
			submitSm.SourceAddress = textBoxSourceAddress.Text;

			short destinationAddressTon = short.Parse(textBoxDestinationTon.Text);
			switch(destinationAddressTon)
			{
				
				case 0:
					submitSm.DestinationAddressTon = SMPP.Packet.Pdu.TonType.UNKNOWN;
					break;
				case 1:
					submitSm.DestinationAddressTon = SMPP.Packet.Pdu.TonType.INTERNATIONAL;
					break;
				case 2:
					submitSm.DestinationAddressTon = SMPP.Packet.Pdu.TonType.NATIONAL;
					break;
				case 3:
					submitSm.DestinationAddressTon = SMPP.Packet.Pdu.TonType.NETWORK_SPECIFIC;
					break;
				case 4:
					submitSm.DestinationAddressTon = SMPP.Packet.Pdu.TonType.SUBSCRIBER_NUMBER;
					break;
				case 5:
					submitSm.DestinationAddressTon = SMPP.Packet.Pdu.TonType.ALPHANUMERIC;
					break;
				case 6:
					submitSm.DestinationAddressTon = SMPP.Packet.Pdu.TonType.ABBREVIATED;
					break;
			}

			short destinationAddressNpi = short.Parse(textBoxDestinationNpi.Text);
			switch(destinationAddressNpi)
			{
				
				case 0:
					submitSm.DestinationAddressNpi = SMPP.Packet.Pdu.NpiType.UNKNOWN;
					break;
				case 1:
					submitSm.DestinationAddressNpi = SMPP.Packet.Pdu.NpiType.ISDN;
					break;
				case 2:
					submitSm.DestinationAddressNpi = SMPP.Packet.Pdu.NpiType.DATA;
					break;
				case 3:
					submitSm.DestinationAddressNpi = SMPP.Packet.Pdu.NpiType.TELEX;
					break;
				case 4:
					submitSm.DestinationAddressNpi = SMPP.Packet.Pdu.NpiType.LAND_MOBILE;
					break;
				case 5:
					submitSm.DestinationAddressNpi = SMPP.Packet.Pdu.NpiType.NATIONAL;
					break;
				case 6:
					submitSm.DestinationAddressNpi = SMPP.Packet.Pdu.NpiType.PRIVATE;
					break;
				case 7:
					submitSm.DestinationAddressNpi = SMPP.Packet.Pdu.NpiType.ERMES;
					break;
				case 8:
					submitSm.DestinationAddressNpi = SMPP.Packet.Pdu.NpiType.INTERNET;
					break;
				
			}
			submitSm.DestinationAddress = textBoxDestinationAddress.Text;

			

			submitSm.ShortMessage =textBoxMessage.Text;

			// Unticked boxes set nothing, so the request keeps its initial flag and delivery
			// values.
			if(checkBoxReplaceIfPresent.Checked)
			{
				submitSm.ReplaceIfPresentFlag = true;
			}
			if(checkBoxRegisterDelivery.Checked)
			{
				submitSm.RegisteredDelivery = SMPP.Packet.Pdu.RegisteredDeliveryType.SMSC_DELIVERY_RECEIPT_REQUESTED;
			}

			// Schedule and validity text are passed through exactly as typed, with no format check
			// here.
			submitSm.ScheduleDeliveryTime = textBoxScheduleDelivery.Text;

			submitSm.ValidityPeriod = textBoxValidity.Text;


			// The data coding comes from the options setting, not from the form; 11, 12 and
			// anything above 14 fall to DEFAULT.
			switch(config.DCS)
			{
				case 0:
					submitSm.DataCoding = SMPP.Packet.Pdu.DataCodingType.DEFAULT;
					break;

				case 1:
					submitSm.DataCoding = SMPP.Packet.Pdu.DataCodingType.IA5;
					break;

				case 2:
					submitSm.DataCoding = SMPP.Packet.Pdu.DataCodingType.OCTET_UNSPECIFIED;
					break;

				case 3:
					submitSm.DataCoding = SMPP.Packet.Pdu.DataCodingType.LATIN1;
					break;

				case 4:
					submitSm.DataCoding = SMPP.Packet.Pdu.DataCodingType.OCTET_UNSPECIFIED_2;
					break;

				case 5:
					submitSm.DataCoding = SMPP.Packet.Pdu.DataCodingType.JIS;
					break;

				case 6:
					submitSm.DataCoding = SMPP.Packet.Pdu.DataCodingType.CYRILLIC;
					break;

				case 7:
					submitSm.DataCoding = SMPP.Packet.Pdu.DataCodingType.LATIN_HEBREW;
					break;

				case 8:
					{
						submitSm.DataCoding = SMPP.Packet.Pdu.DataCodingType.UCS2;
						// For UCS2 the text payload is replaced by big-endian UTF-16 bytes, so Hi
						// becomes 00 48 00 69, four bytes for two characters.
						submitSm.ShortMessage = System.Text.Encoding.BigEndianUnicode.GetBytes(this.textBoxMessage.Text);
						break;
					}
				case 9:
					submitSm.DataCoding = SMPP.Packet.Pdu.DataCodingType.PICTOGRAM;
					break;

				case 10:
					submitSm.DataCoding = SMPP.Packet.Pdu.DataCodingType.ISO_2022_JP;
					break;

				case 13:
					submitSm.DataCoding = SMPP.Packet.Pdu.DataCodingType.EXTENDED_KANJI_JIS;
					break;

				case 14:
					submitSm.DataCoding = SMPP.Packet.Pdu.DataCodingType.KS_C_5601;
					break;

				default:
					submitSm.DataCoding = SMPP.Packet.Pdu.DataCodingType.DEFAULT;
					break;

			}
			// Nothing here waits for the reply; the submit response arrives through
			// com_OnSubmitSmResp.
			com.SendPdu(submitSm);
		}

		private void aboutToolStripMenuItem_Click(object sender, System.EventArgs e)
		{
			// Shown modally; Dispose runs whichever button closed the dialog.
			AboutDialog about = new AboutDialog();
			if(DialogResult.OK == about.ShowDialog())
			{
				about.Close();
			} 
			about.Dispose();
		}

		private void optionsToolStripMenuItem_Click(object sender, System.EventArgs e)
		{
			// Loads the current settings into the dialog and writes them back only when it returns
			// OK; any other result leaves the settings untouched.
			OptionsDialog options = new OptionsDialog();
			options.TextBoxServiceType.Text = config.ServiceType;
			options.TextBoxESM.Text = config.ESM.ToString();
			options.TextBoxDCS.Text = config.DCS.ToString();
			options.TextBoxPriority.Text = config.Priority.ToString();

			options.TextBoxEnquireLinkInterval.Text = config.EnquireLinkInterval.ToString();

			// Only the three exact strings tested below tick a button; any other stored value
			// leaves all three unticked.
			if(config.BindType == "Trasceiver")
			{
				options.BindTrasceiver.Checked = true;
			}
			if(config.BindType == "Trasmitter")
			{
				options.BindTrasmitter.Checked = true;
			}
			if(config.BindType == "Receiver")
			{
				options.BindReciver.Checked = true;
			}
			if(DialogResult.OK ==  options.ShowDialog())
			{

				// The buttons are checked in turn, so the last ticked match wins; if none is
				// ticked, the stored bind type stays as it was.
				if(options.BindTrasceiver.Checked)
				{
					config.BindType = "Trasceiver";
				}
				if(options.BindTrasmitter.Checked)
				{
					config.BindType = "Trasmitter";
				}
				if(options.BindReciver.Checked)
				{
					config.BindType = "Receiver";
				}

				config.ServiceType = options.TextBoxServiceType.Text;
				// These fields accept decimal text from 0 to 65535. Bad text throws here, after
				// the service type and bind type are already stored, so the earlier fields stay
				// changed.
				config.ESM = ushort.Parse(options.TextBoxESM.Text);
				config.DCS = ushort.Parse(options.TextBoxDCS.Text);
				config.Priority = ushort.Parse(options.TextBoxPriority.Text);

				config.EnquireLinkInterval = ushort.Parse(options.TextBoxEnquireLinkInterval.Text);

				options.Close();
			}
			options.Dispose();
		}

		private void buttonCancel_Click(object sender, System.EventArgs e)
		{
			SMPP.Packet.Request.SmppCancelSm  smppCancelSm = new SMPP.Packet.Request.SmppCancelSm();
			try
			{
				// The id is typed in decimal and sent as upper-case hex, so 255 becomes FF.
				long mid =  long.Parse(textBoxMessageId.Text);
				smppCancelSm.MessageId = mid.ToString("X");
			}
			catch
			{
				// Any parse failure, including empty text or overflow, shows the error dialog and
				// returns before a packet is sent.
				ErrorDialog error = new ErrorDialog(); 
				if(DialogResult.OK == error.ShowDialog())
				{
					error.Close();
				}
				error.Dispose();
				return;
			}
			com.SendPdu(smppCancelSm);
			
		}

		private void buttonQuery_Click(object sender, System.EventArgs e)
		{
			// Builds a query for one message. The id is converted as in Cancel, and only the
			// source address fields are added, parsed and mapped the same way as in Send.
			SMPP.Packet.Request.SmppQuerySm smppQuerySm = new SMPP.Packet.Request.SmppQuerySm();
			try
			{
				long mid =  long.Parse(textBoxMessageId.Text);
				smppQuerySm.MessageId = mid.ToString("X");
			}
			catch
			{
				ErrorDialog error = new ErrorDialog(); 
				if(DialogResult.OK == error.ShowDialog())
				{
					error.Close();
				}
				error.Dispose();
				return;
			}

			short sourceAddressTon = short.Parse(textBoxSourceTon.Text);
			switch(sourceAddressTon)
			{
				
				case 0:
					smppQuerySm.SourceAddressTon = SMPP.Packet.Pdu.TonType.UNKNOWN;
					break;
				case 1:
					smppQuerySm.SourceAddressTon = SMPP.Packet.Pdu.TonType.INTERNATIONAL;
					break;
				case 2:
					smppQuerySm.SourceAddressTon = SMPP.Packet.Pdu.TonType.NATIONAL;
					break;
				case 3:
					smppQuerySm.SourceAddressTon = SMPP.Packet.Pdu.TonType.NETWORK_SPECIFIC;
					break;
				case 4:
					smppQuerySm.SourceAddressTon = SMPP.Packet.Pdu.TonType.SUBSCRIBER_NUMBER;
					break;
				case 5:
					smppQuerySm.SourceAddressTon = SMPP.Packet.Pdu.TonType.ALPHANUMERIC;
					break;
				case 6:
					smppQuerySm.SourceAddressTon = SMPP.Packet.Pdu.TonType.ABBREVIATED;
					break;
			}
			short sourceAddressNpi = short.Parse(textBoxSourceNpi.Text);

			switch(sourceAddressNpi)
			{
				
				case 0:
					smppQuerySm.SourceAddressNpi = SMPP.Packet.Pdu.NpiType.UNKNOWN;
					break;
				case 1:
					smppQuerySm.SourceAddressNpi = SMPP.Packet.Pdu.NpiType.ISDN;
					break;
				case 2:
					smppQuerySm.SourceAddressNpi = SMPP.Packet.Pdu.NpiType.DATA;
					break;
				case 3:
					smppQuerySm.SourceAddressNpi = SMPP.Packet.Pdu.NpiType.TELEX;
					break;
				case 4:
					smppQuerySm.SourceAddressNpi = SMPP.Packet.Pdu.NpiType.LAND_MOBILE;
					break;
				case 5:
					smppQuerySm.SourceAddressNpi = SMPP.Packet.Pdu.NpiType.NATIONAL;
					break;
				case 6:
					smppQuerySm.SourceAddressNpi = SMPP.Packet.Pdu.NpiType.PRIVATE;
					break;
				case 7:
					smppQuerySm.SourceAddressNpi = SMPP.Packet.Pdu.NpiType.ERMES;
					break;
				case 8:
					smppQuerySm.SourceAddressNpi = SMPP.Packet.Pdu.NpiType.INTERNET;
					break;
			}
			smppQuerySm.SourceAddress = textBoxSourceAddress.Text;

			com.SendPdu(smppQuerySm);
		}

		private void saveConfigurationToolStripMenuItem_Click(object sender, System.EventArgs e)
		{
			// Copies the form boxes into the settings, then writes every setting, including those
			// from the options dialog, to the file read at start. A box that fails to parse throws
			// before Serialize, so the file keeps its old contents.
			config.SourceTon = uint.Parse(this.textBoxSourceTon.Text);
			config.SourceNpi = uint.Parse(this.textBoxSourceNpi.Text);
			config.SourceAddress = this.textBoxSourceAddress.Text;
			config.DestinationTon = uint.Parse(this.textBoxDestinationTon.Text);
			config.DestinationNpi = uint.Parse(this.textBoxDestinationNpi.Text);
			config.DestinationAddress = this.textBoxDestinationAddress.Text;
			config.Host = this.textBoxHost.Text;
			config.Port = uint.Parse(this.textBoxPort.Text);
			config.SystemId = this.textBoxSystemId.Text;
			config.Password = this.textBoxPassword.Text;

			Configuration.Serialize(configPath,config);
		}

		private void SmppClient_FormClosing(object sender, System.Windows.Forms.FormClosingEventArgs e)
		{
			// Sends an unbind on every close, whether or not a bind was made.
			com.Unbind();
		}
	}
}
