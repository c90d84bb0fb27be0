using System;
using System.Windows.Forms;
using System.ComponentModel;
using Webradio2.Fonts;

namespace Webradio2
{
	/// <summary>
	/// Summary description for OpenUrl.
	/// </summary>
	public class OpenUrl : System.Windows.Forms.Form
	{
		private System.Windows.Forms.Button buttOk;
		private System.Windows.Forms.Button buttCancel;
		private System.Windows.Forms.Label lblStationUrl;
		private System.Windows.Forms.RichTextBox txtStationUrl;
		private readonly Webradio2.Fonts.RadioFont radioFont = new Webradio2.Fonts.RadioFont();

		/// <summary>
		/// Required designer variable.
		/// </summary>
		private System.ComponentModel.IContainer components = null;

		public OpenUrl()
		{
			InitializeComponent();

			txtStationUrl.SelectAll();
		}

		private void OpenUrl_Load(object sender, System.EventArgs e)
		{
			
			SetFont();

			// Clipboard.GetText gives an empty string when there is no text, and the check below
			// rejects it. The match is case-sensitive, so text with any other prefix leaves the
			// default.
			string data = Clipboard.GetText();

			// Add data to the textbox only if it contains an url
			if (data.StartsWith("http://"))
				txtStationUrl.Text = data;


			txtStationUrl.SelectAll();


			
			
		}

		private void SetFont()
		{


			this.Font = radioFont.GetMemFont(7);

			
		}

		public string GetUrl
		{
			get { return txtStationUrl.Text; }
		}
		private void txtStationUrl_KeyDown(object sender, System.Windows.Forms.KeyEventArgs e)
		{
			// Simulate being pressed ok on return, before the box takes the key as a new line
			if (e.KeyCode == Keys.Return)
			{
				// Suppressing the key stops the RichTextBox from inserting a line break;
				// PerformClick then closes the dialog with DialogResult.OK through the Ok button.
				e.SuppressKeyPress = true;
				buttOk.PerformClick();
			}
		}
		/// <summary>
		/// Clean up any resources being used.
		/// </summary>
		protected override void Dispose( bool disposing )
		{
			if( disposing )
			{
				if(components != null)
				{
					components.Dispose();
				}
			}
			base.Dispose(disposing);
		}

		#region Windows Form Designer generated code
		/// <summary>
		/// Required method for Designer support - do not modify
		/// the contents of this method with the code editor.
		/// </summary>
		private void InitializeComponent()
		{
			System.ComponentModel.ComponentResourceManager resources = new System.ComponentModel.ComponentResourceManager(typeof(OpenUrl));
			this.buttOk = new System.Windows.Forms.Button();
			this.buttCancel = new System.Windows.Forms.Button();
			this.lblStationUrl = new System.Windows.Forms.Label();
			this.txtStationUrl = new System.Windows.Forms.RichTextBox();
			this.SuspendLayout();
			// 
			// buttOk
			// 
			this.buttOk.DialogResult = System.Windows.Forms.DialogResult.OK;
			this.buttOk.Location = new System.Drawing.Point(146, 51);
			this.buttOk.Name = "buttOk";
			this.buttOk.Size = new System.Drawing.Size(64, 23);
			this.buttOk.TabIndex = 2;
			this.buttOk.Text = "Ok";
			this.buttOk.UseVisualStyleBackColor = true;
			// 
			// buttCancel
			// 
			this.buttCancel.DialogResult = System.Windows.Forms.DialogResult.Cancel;
			this.buttCancel.Location = new System.Drawing.Point(216, 51);
			this.buttCancel.Name = "buttCancel";
			this.buttCancel.Size = new System.Drawing.Size(64, 23);
			this.buttCancel.TabIndex = 3;
			this.buttCancel.Text = "Cancel";
			this.buttCancel.UseVisualStyleBackColor = true;
			// 
			// lblStationUrl
			// 
			this.lblStationUrl.AutoSize = true;
			this.lblStationUrl.Location = new System.Drawing.Point(12, 9);
			this.lblStationUrl.Name = "lblStationUrl";
			this.lblStationUrl.Size = new System.Drawing.Size(144, 13);
			this.lblStationUrl.TabIndex = 4;
			this.lblStationUrl.Text = "Enter URL of the radiostation";
			// 
			// txtStationUrl
			// 
			this.txtStationUrl.DetectUrls = false;
			this.txtStationUrl.HideSelection = false;
			this.txtStationUrl.Location = new System.Drawing.Point(15, 25);
			this.txtStationUrl.Name = "txtStationUrl";
			this.txtStationUrl.Size = new System.Drawing.Size(265, 22);
			this.txtStationUrl.TabIndex = 5;
			this.txtStationUrl.Text = "http://";
			this.txtStationUrl.WordWrap = false;
			this.txtStationUrl.KeyDown += new System.Windows.Forms.KeyEventHandler(this.txtStationUrl_KeyDown);
			// 
			// OpenUrl
			// 
			this.AutoScaleDimensions = new System.Drawing.SizeF(6F, 13F);
			this.AutoScaleMode = System.Windows.Forms.AutoScaleMode.Font;
			this.ClientSize = new System.Drawing.Size(292, 82);
			this.Controls.Add(this.txtStationUrl);
			this.Controls.Add(this.lblStationUrl);
			this.Controls.Add(this.buttCancel);
			this.Controls.Add(this.buttOk);
			this.FormBorderStyle = System.Windows.Forms.FormBorderStyle.FixedToolWindow;
			this.Icon = ((System.Drawing.Icon)(resources.GetObject("$this.Icon")));
			this.Name = "OpenUrl";
			this.StartPosition = System.Windows.Forms.FormStartPosition.CenterParent;
			this.Text = "Open Url";
			this.Load += new System.EventHandler(this.OpenUrl_Load);
			this.ResumeLayout(false);
			this.PerformLayout();

		}
		#endregion
	}
}
