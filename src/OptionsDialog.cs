/*
 * Edits settings the main form does not show: service type, ESM, DCS, priority, enquire link
 * interval and one of three bind types. The boxes and radio buttons are public so a caller fills
 * them before showing the dialog and reads them after; OK and Cancel only set DialogResult, and
 * nothing here checks the typed text.
 */
namespace SMPPClient
{
	using System;
	using System.Drawing;
	using System.Windows.Forms;

	/// <summary>
	/// Edits the settings that the main form does not show: service type, ESM, DCS, priority,
	/// enquire link interval and the bind type. OK keeps them, Cancel drops them.
	/// </summary>
	public class OptionsDialog : System.Windows.Forms.Form
	{
		public System.Windows.Forms.TextBox TextBoxServiceType;
		public System.Windows.Forms.TextBox TextBoxESM;
		public System.Windows.Forms.TextBox TextBoxDCS;
		public System.Windows.Forms.TextBox TextBoxPriority;
		public System.Windows.Forms.TextBox TextBoxEnquireLinkInterval;
		/// <summary>
		/// All three sit directly on the form, so checking one unchecks the others.
		/// </summary>
		public System.Windows.Forms.RadioButton BindTrasceiver;
		public System.Windows.Forms.RadioButton BindTrasmitter;
		public System.Windows.Forms.RadioButton BindReciver;
		private System.Windows.Forms.Label labelServiceType;
		private System.Windows.Forms.Label labelESM;
		private System.Windows.Forms.Label labelDCS;
		private System.Windows.Forms.Label labelPriority;
		private System.Windows.Forms.Label labelEnquireLinkInterval;
		private System.Windows.Forms.Button buttonOK;
		private System.Windows.Forms.Button buttonCancel;

		/// <summary>
		/// Creates the dialog with empty boxes; the main form fills them
		/// </summary>
		public OptionsDialog()
		{
			InitializeComponent();
		}

		#region Windows Form Designer generated code
		/// <summary>
		/// Required method for Designer support - do not modify
		/// the contents of this method with the code editor.
		/// </summary>
		private void InitializeComponent()
		{
			this.labelServiceType = new System.Windows.Forms.Label();
			this.labelESM = new System.Windows.Forms.Label();
			this.labelDCS = new System.Windows.Forms.Label();
			this.labelPriority = new System.Windows.Forms.Label();
			this.labelEnquireLinkInterval = new System.Windows.Forms.Label();
			this.TextBoxServiceType = new System.Windows.Forms.TextBox();
			this.TextBoxESM = new System.Windows.Forms.TextBox();
			this.TextBoxDCS = new System.Windows.Forms.TextBox();
			this.TextBoxPriority = new System.Windows.Forms.TextBox();
			this.TextBoxEnquireLinkInterval = new System.Windows.Forms.TextBox();
			this.BindTrasceiver = new System.Windows.Forms.RadioButton();
			this.BindTrasmitter = new System.Windows.Forms.RadioButton();
			this.BindReciver = new System.Windows.Forms.RadioButton();
			this.buttonOK = new System.Windows.Forms.Button();
			this.buttonCancel = new System.Windows.Forms.Button();
			this.SuspendLayout();
			// 
			// labelServiceType
			// 
			this.labelServiceType.AutoSize = true;
			this.labelServiceType.Location = new System.Drawing.Point(12, 15);
			this.labelServiceType.Name = "labelServiceType";
			this.labelServiceType.Size = new System.Drawing.Size(120, 13);
			this.labelServiceType.Text = "Service Type";
			// 
			// labelESM
			// 
			this.labelESM.AutoSize = true;
			this.labelESM.Location = new System.Drawing.Point(12, 41);
			this.labelESM.Name = "labelESM";
			this.labelESM.Size = new System.Drawing.Size(120, 13);
			this.labelESM.Text = "ESM";
			// 
			// labelDCS
			// 
			this.labelDCS.AutoSize = true;
			this.labelDCS.Location = new System.Drawing.Point(12, 67);
			this.labelDCS.Name = "labelDCS";
			this.labelDCS.Size = new System.Drawing.Size(120, 13);
			this.labelDCS.Text = "DCS";
			// 
			// labelPriority
			// 
			this.labelPriority.AutoSize = true;
			this.labelPriority.Location = new System.Drawing.Point(12, 93);
			this.labelPriority.Name = "labelPriority";
			this.labelPriority.Size = new System.Drawing.Size(120, 13);
			this.labelPriority.Text = "Priority";
			// 
			// labelEnquireLinkInterval
			// 
			this.labelEnquireLinkInterval.AutoSize = true;
			this.labelEnquireLinkInterval.Location = new System.Drawing.Point(12, 119);
			this.labelEnquireLinkInterval.Name = "labelEnquireLinkInterval";
			this.labelEnquireLinkInterval.Size = new System.Drawing.Size(120, 13);
			this.labelEnquireLinkInterval.Text = "Enquire Link Interval";
			// 
			// TextBoxServiceType
			// 
			this.TextBoxServiceType.Location = new System.Drawing.Point(138, 12);
			this.TextBoxServiceType.Name = "TextBoxServiceType";
			this.TextBoxServiceType.Size = new System.Drawing.Size(100, 20);
			this.TextBoxServiceType.TabIndex = 0;
			// 
			// TextBoxESM
			// 
			this.TextBoxESM.Location = new System.Drawing.Point(138, 38);
			this.TextBoxESM.Name = "TextBoxESM";
			this.TextBoxESM.Size = new System.Drawing.Size(100, 20);
			this.TextBoxESM.TabIndex = 1;
			// 
			// TextBoxDCS
			// 
			this.TextBoxDCS.Location = new System.Drawing.Point(138, 64);
			this.TextBoxDCS.Name = "TextBoxDCS";
			this.TextBoxDCS.Size = new System.Drawing.Size(100, 20);
			this.TextBoxDCS.TabIndex = 2;
			// 
			// TextBoxPriority
			// 
			this.TextBoxPriority.Location = new System.Drawing.Point(138, 90);
			this.TextBoxPriority.Name = "TextBoxPriority";
			this.TextBoxPriority.Size = new System.Drawing.Size(100, 20);
			this.TextBoxPriority.TabIndex = 3;
			// 
			// TextBoxEnquireLinkInterval
			// 
			this.TextBoxEnquireLinkInterval.Location = new System.Drawing.Point(138, 116);
			this.TextBoxEnquireLinkInterval.Name = "TextBoxEnquireLinkInterval";
			this.TextBoxEnquireLinkInterval.Size = new System.Drawing.Size(100, 20);
			this.TextBoxEnquireLinkInterval.TabIndex = 4;
			// 
			// BindTrasceiver
			// 
			this.BindTrasceiver.Location = new System.Drawing.Point(12, 145);
			this.BindTrasceiver.Name = "BindTrasceiver";
			this.BindTrasceiver.Size = new System.Drawing.Size(226, 20);
			this.BindTrasceiver.TabIndex = 5;
			this.BindTrasceiver.Text = "Bind as Transceiver";
			// 
			// BindTrasmitter
			// 
			this.BindTrasmitter.Location = new System.Drawing.Point(12, 168);
			this.BindTrasmitter.Name = "BindTrasmitter";
			this.BindTrasmitter.Size = new System.Drawing.Size(226, 20);
			this.BindTrasmitter.TabIndex = 6;
			this.BindTrasmitter.Text = "Bind as Transmitter";
			// 
			// BindReciver
			// 
			this.BindReciver.Location = new System.Drawing.Point(12, 191);
			this.BindReciver.Name = "BindReciver";
			this.BindReciver.Size = new System.Drawing.Size(226, 20);
			this.BindReciver.TabIndex = 7;
			this.BindReciver.Text = "Bind as Receiver";
			// 
			// buttonOK
			// 
			this.buttonOK.DialogResult = System.Windows.Forms.DialogResult.OK;
			this.buttonOK.Location = new System.Drawing.Point(82, 222);
			this.buttonOK.Name = "buttonOK";
			this.buttonOK.Size = new System.Drawing.Size(75, 23);
			this.buttonOK.TabIndex = 8;
			this.buttonOK.Text = "OK";
			// 
			// buttonCancel
			// 
			this.buttonCancel.DialogResult = System.Windows.Forms.DialogResult.Cancel;
			this.buttonCancel.Location = new System.Drawing.Point(163, 222);
			this.buttonCancel.Name = "buttonCancel";
			this.buttonCancel.Size = new System.Drawing.Size(75, 23);
			this.buttonCancel.TabIndex = 9;
			this.buttonCancel.Text = "Cancel";
			// 
			// OptionsDialog
			// 
			this.AcceptButton = this.buttonOK;
			this.CancelButton = this.buttonCancel;
			this.ClientSize = new System.Drawing.Size(250, 257);
			this.Controls.Add(this.labelServiceType);
			this.Controls.Add(this.labelESM);
			this.Controls.Add(this.labelDCS);
			this.Controls.Add(this.labelPriority);
			this.Controls.Add(this.labelEnquireLinkInterval);
			this.Controls.Add(this.TextBoxServiceType);
			this.Controls.Add(this.TextBoxESM);
			this.Controls.Add(this.TextBoxDCS);
			this.Controls.Add(this.TextBoxPriority);
			this.Controls.Add(this.TextBoxEnquireLinkInterval);
			this.Controls.Add(this.BindTrasceiver);
			this.Controls.Add(this.BindTrasmitter);
			this.Controls.Add(this.BindReciver);
			this.Controls.Add(this.buttonOK);
			this.Controls.Add(this.buttonCancel);
			this.FormBorderStyle = System.Windows.Forms.FormBorderStyle.FixedDialog;
			this.MaximizeBox = false;
			this.MinimizeBox = false;
			this.Name = "OptionsDialog";
			this.StartPosition = System.Windows.Forms.FormStartPosition.CenterParent;
			this.Text = "Options";
			this.ResumeLayout(false);
			this.PerformLayout();
		}
		#endregion
	}
}
