using System;
using System.Windows.Forms;

namespace Webradio2
{
	/// <summary>
	/// Shows the program's name and version as MainForm hands them over.
	/// </summary>
	public class AboutBox : System.Windows.Forms.Form
	{
		private System.Windows.Forms.Button buttOk;
		private System.Windows.Forms.Label lblText;
		private readonly Webradio2.Fonts.RadioFont radioFont = new Webradio2.Fonts.RadioFont();

		/// <summary>
		/// Required designer variable.
		/// </summary>
		private System.ComponentModel.IContainer components = null;

		public AboutBox(string text)
		{
			InitializeComponent();
			this.Font = radioFont.GetMemFont(8);

			lblText.Text = text;
		}

		/// <summary>
		/// Clean up any resources being used.
		/// </summary>
		protected override void Dispose(bool disposing)
		{
			if (disposing && components != null)
				components.Dispose();
			base.Dispose(disposing);
		}

		#region Windows Form Designer generated code
		private void InitializeComponent()
		{
			this.buttOk = new System.Windows.Forms.Button();
			this.lblText = new System.Windows.Forms.Label();
			this.SuspendLayout();
			// 
			// lblText
			// 
			this.lblText.Location = new System.Drawing.Point(12, 12);
			this.lblText.Name = "lblText";
			this.lblText.Size = new System.Drawing.Size(230, 40);
			this.lblText.TextAlign = System.Drawing.ContentAlignment.MiddleCenter;
			// 
			// buttOk
			// 
			this.buttOk.DialogResult = System.Windows.Forms.DialogResult.OK;
			this.buttOk.Location = new System.Drawing.Point(95, 60);
			this.buttOk.Name = "buttOk";
			this.buttOk.Size = new System.Drawing.Size(64, 23);
			this.buttOk.TabIndex = 0;
			this.buttOk.Text = "Ok";
			// 
			// AboutBox
			// 
			this.AcceptButton = this.buttOk;
			this.ClientSize = new System.Drawing.Size(254, 92);
			this.Controls.Add(this.lblText);
			this.Controls.Add(this.buttOk);
			this.FormBorderStyle = System.Windows.Forms.FormBorderStyle.FixedToolWindow;
			this.Name = "AboutBox";
			this.StartPosition = System.Windows.Forms.FormStartPosition.CenterParent;
			this.Text = "About";
			this.ResumeLayout(false);
		}
		#endregion
	}
}
