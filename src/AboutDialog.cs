/*
 * Shows a fixed-size box with the program's name in bold and a one-line description; OK, the
 * accept button, closes it with DialogResult.OK.
 */
namespace SMPPClient
{
	using System;
	using System.Drawing;
	using System.Windows.Forms;

	/// <summary>
	/// Names the program; OK closes it
	/// </summary>
	public class AboutDialog : System.Windows.Forms.Form
	{
		private System.Windows.Forms.Label labelName;
		private System.Windows.Forms.Label labelDescription;
		/// <summary>
		/// Enter presses it too, as it is the form's AcceptButton.
		/// </summary>
		private System.Windows.Forms.Button buttonOK;

		/// <summary>
		/// Creates the About dialog
		/// </summary>
		public AboutDialog()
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
			this.labelName = new System.Windows.Forms.Label();
			this.labelDescription = new System.Windows.Forms.Label();
			this.buttonOK = new System.Windows.Forms.Button();
			this.SuspendLayout();
			// 
			// labelName
			// 
			this.labelName.Font = new System.Drawing.Font(System.Drawing.SystemFonts.DefaultFont, System.Drawing.FontStyle.Bold);
			this.labelName.Location = new System.Drawing.Point(12, 12);
			this.labelName.Name = "labelName";
			this.labelName.Size = new System.Drawing.Size(236, 16);
			this.labelName.Text = "SmppClient";
			// 
			// labelDescription
			// 
			this.labelDescription.Location = new System.Drawing.Point(12, 34);
			this.labelDescription.Name = "labelDescription";
			this.labelDescription.Size = new System.Drawing.Size(236, 44);
			this.labelDescription.Text = "A simple SMPP 3.4 client: binds to an SMSC, sends, queries and cancels short messages.";
			// 
			// buttonOK
			// 
			this.buttonOK.DialogResult = System.Windows.Forms.DialogResult.OK;
			this.buttonOK.Location = new System.Drawing.Point(92, 86);
			this.buttonOK.Name = "buttonOK";
			this.buttonOK.Size = new System.Drawing.Size(75, 23);
			this.buttonOK.TabIndex = 0;
			this.buttonOK.Text = "OK";
			// 
			// AboutDialog
			// 
			this.AcceptButton = this.buttonOK;
			this.ClientSize = new System.Drawing.Size(260, 121);
			this.Controls.Add(this.labelName);
			this.Controls.Add(this.labelDescription);
			this.Controls.Add(this.buttonOK);
			this.FormBorderStyle = System.Windows.Forms.FormBorderStyle.FixedDialog;
			this.MaximizeBox = false;
			this.MinimizeBox = false;
			this.Name = "AboutDialog";
			this.StartPosition = System.Windows.Forms.FormStartPosition.CenterParent;
			this.Text = "About SmppClient";
			this.ResumeLayout(false);
		}
		#endregion
	}
}
