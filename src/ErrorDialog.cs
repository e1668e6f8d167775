namespace SMPPClient
{
	using System;
	using System.Drawing;
	using System.Windows.Forms;

	/// <summary>
	/// Tells that the MessageId box holds no valid message id; OK closes it
	/// </summary>
	public class ErrorDialog : System.Windows.Forms.Form
	{
		private System.Windows.Forms.Label labelError;
		private System.Windows.Forms.Button buttonOK;

		/// <summary>
		/// Creates the error dialog
		/// </summary>
		public ErrorDialog()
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
			this.labelError = new System.Windows.Forms.Label();
			this.buttonOK = new System.Windows.Forms.Button();
			this.SuspendLayout();
			// 
			// labelError
			// 
			this.labelError.Location = new System.Drawing.Point(12, 12);
			this.labelError.Name = "labelError";
			this.labelError.Size = new System.Drawing.Size(236, 30);
			this.labelError.Text = "Invalid message id: type the message id as a decimal number.";
			// 
			// buttonOK
			// 
			this.buttonOK.DialogResult = System.Windows.Forms.DialogResult.OK;
			this.buttonOK.Location = new System.Drawing.Point(92, 50);
			this.buttonOK.Name = "buttonOK";
			this.buttonOK.Size = new System.Drawing.Size(75, 23);
			this.buttonOK.TabIndex = 0;
			this.buttonOK.Text = "OK";
			// 
			// ErrorDialog
			// 
			this.AcceptButton = this.buttonOK;
			this.ClientSize = new System.Drawing.Size(260, 85);
			this.Controls.Add(this.labelError);
			this.Controls.Add(this.buttonOK);
			this.FormBorderStyle = System.Windows.Forms.FormBorderStyle.FixedDialog;
			this.MaximizeBox = false;
			this.MinimizeBox = false;
			this.Name = "ErrorDialog";
			this.StartPosition = System.Windows.Forms.FormStartPosition.CenterParent;
			this.Text = "Error";
			this.ResumeLayout(false);
		}
		#endregion
	}
}
