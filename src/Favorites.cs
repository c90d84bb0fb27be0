using System;
using System.Windows.Forms;

namespace Webradio2
{
	/// <summary>
	/// Edits the name and address of a favorite before it is stored.
	/// </summary>
	public class Favorites : System.Windows.Forms.Form
	{
		private System.Windows.Forms.Button buttOk;
		private System.Windows.Forms.Button buttCancel;
		private System.Windows.Forms.Label lblName;
		private System.Windows.Forms.Label lblUrl;
		private System.Windows.Forms.TextBox txtName;
		private System.Windows.Forms.TextBox txtUrl;
		private readonly Webradio2.Fonts.RadioFont radioFont = new Webradio2.Fonts.RadioFont();

		/// <summary>
		/// Required designer variable.
		/// </summary>
		private System.ComponentModel.IContainer components = null;

		public Favorites(string name, string url)
		{
			InitializeComponent();
			SetFont();

			txtName.Text = name;
			txtUrl.Text = url;
		}

		private void SetFont()
		{
			this.Font = radioFont.GetMemFont(7);
		}

		public string GetName
		{
			get { return txtName.Text; }
		}

		public string GetUrl
		{
			get { return txtUrl.Text; }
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
			this.buttCancel = new System.Windows.Forms.Button();
			this.lblName = new System.Windows.Forms.Label();
			this.lblUrl = new System.Windows.Forms.Label();
			this.txtName = new System.Windows.Forms.TextBox();
			this.txtUrl = new System.Windows.Forms.TextBox();
			this.SuspendLayout();
			// 
			// lblName
			// 
			this.lblName.AutoSize = true;
			this.lblName.Location = new System.Drawing.Point(12, 9);
			this.lblName.Name = "lblName";
			this.lblName.Text = "Name";
			// 
			// txtName
			// 
			this.txtName.Location = new System.Drawing.Point(15, 25);
			this.txtName.Name = "txtName";
			this.txtName.Size = new System.Drawing.Size(265, 20);
			this.txtName.TabIndex = 0;
			// 
			// lblUrl
			// 
			this.lblUrl.AutoSize = true;
			this.lblUrl.Location = new System.Drawing.Point(12, 51);
			this.lblUrl.Name = "lblUrl";
			this.lblUrl.Text = "URL";
			// 
			// txtUrl
			// 
			this.txtUrl.Location = new System.Drawing.Point(15, 67);
			this.txtUrl.Name = "txtUrl";
			this.txtUrl.Size = new System.Drawing.Size(265, 20);
			this.txtUrl.TabIndex = 1;
			// 
			// buttOk
			// 
			this.buttOk.DialogResult = System.Windows.Forms.DialogResult.OK;
			this.buttOk.Location = new System.Drawing.Point(146, 95);
			this.buttOk.Name = "buttOk";
			this.buttOk.Size = new System.Drawing.Size(64, 23);
			this.buttOk.TabIndex = 2;
			this.buttOk.Text = "Ok";
			// 
			// buttCancel
			// 
			this.buttCancel.DialogResult = System.Windows.Forms.DialogResult.Cancel;
			this.buttCancel.Location = new System.Drawing.Point(216, 95);
			this.buttCancel.Name = "buttCancel";
			this.buttCancel.Size = new System.Drawing.Size(64, 23);
			this.buttCancel.TabIndex = 3;
			this.buttCancel.Text = "Cancel";
			// 
			// Favorites
			// 
			this.AcceptButton = this.buttOk;
			this.CancelButton = this.buttCancel;
			this.ClientSize = new System.Drawing.Size(292, 126);
			this.Controls.Add(this.txtName);
			this.Controls.Add(this.lblName);
			this.Controls.Add(this.txtUrl);
			this.Controls.Add(this.lblUrl);
			this.Controls.Add(this.buttOk);
			this.Controls.Add(this.buttCancel);
			this.FormBorderStyle = System.Windows.Forms.FormBorderStyle.FixedToolWindow;
			this.Name = "Favorites";
			this.StartPosition = System.Windows.Forms.FormStartPosition.CenterParent;
			this.Text = "Favorite";
			this.ResumeLayout(false);
			this.PerformLayout();
		}
		#endregion
	}
}
