using System;
using System.Windows.Forms;

namespace Webradio2
{
	/// <summary>
	/// Edits a custom encoder: its name, executable, arguments (%o% stands for the output file),
	/// file extension and the sample data it is fed (8, 16 or 24 bit, stored as 0, 1, 2).
	/// </summary>
	public class FormCustomEncoder : System.Windows.Forms.Form
	{
		private System.Windows.Forms.Button buttOk;
		private System.Windows.Forms.Button buttCancel;
		private System.Windows.Forms.Label lblName;
		private System.Windows.Forms.Label lblPath;
		private System.Windows.Forms.Label lblArguments;
		private System.Windows.Forms.Label lblExtension;
		private System.Windows.Forms.Label lblSampleData;
		private System.Windows.Forms.TextBox txtName;
		private System.Windows.Forms.TextBox txtPath;
		private System.Windows.Forms.TextBox txtArguments;
		private System.Windows.Forms.TextBox txtExtension;
		private System.Windows.Forms.ComboBox cbSampleData;
		private readonly Webradio2.Fonts.RadioFont radioFont = new Webradio2.Fonts.RadioFont();

		/// <summary>
		/// Required designer variable.
		/// </summary>
		private System.ComponentModel.IContainer components = null;

		public FormCustomEncoder()
		{
			InitializeComponent();
			this.Font = radioFont.GetMemFont(7);
			cbSampleData.SelectedIndex = 1;
		}

		public FormCustomEncoder(CustomEncoder encoder) : this()
		{
			txtName.Text = encoder.Name;
			txtPath.Text = encoder.ExecutablePath;
			txtArguments.Text = encoder.Arguments;
			txtExtension.Text = encoder.FileExtension;
			if (encoder.OutputSampleData >= 0 && encoder.OutputSampleData < cbSampleData.Items.Count)
				cbSampleData.SelectedIndex = encoder.OutputSampleData;
		}

		public CustomEncoder CustomEncoder
		{
			get { return new CustomEncoder(txtName.Text, txtPath.Text, txtArguments.Text, txtExtension.Text, cbSampleData.SelectedIndex); }
		}

		/// <summary>
		/// The shown text of the chosen sample data.
		/// </summary>
		public string OutputSampleDataString
		{
			get { return (string)cbSampleData.SelectedItem ?? string.Empty; }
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
			this.lblPath = new System.Windows.Forms.Label();
			this.lblArguments = new System.Windows.Forms.Label();
			this.lblExtension = new System.Windows.Forms.Label();
			this.lblSampleData = new System.Windows.Forms.Label();
			this.txtName = new System.Windows.Forms.TextBox();
			this.txtPath = new System.Windows.Forms.TextBox();
			this.txtArguments = new System.Windows.Forms.TextBox();
			this.txtExtension = new System.Windows.Forms.TextBox();
			this.cbSampleData = new System.Windows.Forms.ComboBox();
			this.SuspendLayout();
			// 
			// labels
			// 
			this.lblName.Location = new System.Drawing.Point(12, 15);
			this.lblName.Size = new System.Drawing.Size(90, 13);
			this.lblName.Text = "Name";
			this.lblPath.Location = new System.Drawing.Point(12, 41);
			this.lblPath.Size = new System.Drawing.Size(90, 13);
			this.lblPath.Text = "Executable";
			this.lblArguments.Location = new System.Drawing.Point(12, 67);
			this.lblArguments.Size = new System.Drawing.Size(90, 13);
			this.lblArguments.Text = "Arguments (%o%)";
			this.lblExtension.Location = new System.Drawing.Point(12, 93);
			this.lblExtension.Size = new System.Drawing.Size(90, 13);
			this.lblExtension.Text = "File extension";
			this.lblSampleData.Location = new System.Drawing.Point(12, 119);
			this.lblSampleData.Size = new System.Drawing.Size(90, 13);
			this.lblSampleData.Text = "Sample data";
			// 
			// text boxes
			// 
			this.txtName.Location = new System.Drawing.Point(108, 12);
			this.txtName.Name = "txtName";
			this.txtName.Size = new System.Drawing.Size(220, 20);
			this.txtName.TabIndex = 0;
			this.txtPath.Location = new System.Drawing.Point(108, 38);
			this.txtPath.Name = "txtPath";
			this.txtPath.Size = new System.Drawing.Size(220, 20);
			this.txtPath.TabIndex = 1;
			this.txtArguments.Location = new System.Drawing.Point(108, 64);
			this.txtArguments.Name = "txtArguments";
			this.txtArguments.Size = new System.Drawing.Size(220, 20);
			this.txtArguments.TabIndex = 2;
			this.txtExtension.Location = new System.Drawing.Point(108, 90);
			this.txtExtension.Name = "txtExtension";
			this.txtExtension.Size = new System.Drawing.Size(60, 20);
			this.txtExtension.TabIndex = 3;
			// 
			// cbSampleData
			// 
			this.cbSampleData.DropDownStyle = System.Windows.Forms.ComboBoxStyle.DropDownList;
			this.cbSampleData.Items.AddRange(new object[] {
			"8 bit",
			"16 bit",
			"24 bit"});
			this.cbSampleData.Location = new System.Drawing.Point(108, 116);
			this.cbSampleData.Name = "cbSampleData";
			this.cbSampleData.Size = new System.Drawing.Size(80, 21);
			this.cbSampleData.TabIndex = 4;
			// 
			// buttOk
			// 
			this.buttOk.DialogResult = System.Windows.Forms.DialogResult.OK;
			this.buttOk.Location = new System.Drawing.Point(194, 146);
			this.buttOk.Name = "buttOk";
			this.buttOk.Size = new System.Drawing.Size(64, 23);
			this.buttOk.TabIndex = 5;
			this.buttOk.Text = "Ok";
			// 
			// buttCancel
			// 
			this.buttCancel.DialogResult = System.Windows.Forms.DialogResult.Cancel;
			this.buttCancel.Location = new System.Drawing.Point(264, 146);
			this.buttCancel.Name = "buttCancel";
			this.buttCancel.Size = new System.Drawing.Size(64, 23);
			this.buttCancel.TabIndex = 6;
			this.buttCancel.Text = "Cancel";
			// 
			// FormCustomEncoder
			// 
			this.AcceptButton = this.buttOk;
			this.CancelButton = this.buttCancel;
			this.ClientSize = new System.Drawing.Size(340, 178);
			this.Controls.AddRange(new System.Windows.Forms.Control[] {
			this.lblName, this.txtName, this.lblPath, this.txtPath, this.lblArguments, this.txtArguments,
			this.lblExtension, this.txtExtension, this.lblSampleData, this.cbSampleData, this.buttOk, this.buttCancel});
			this.FormBorderStyle = System.Windows.Forms.FormBorderStyle.FixedToolWindow;
			this.Name = "FormCustomEncoder";
			this.StartPosition = System.Windows.Forms.FormStartPosition.CenterParent;
			this.Text = "Custom encoder";
			this.ResumeLayout(false);
			this.PerformLayout();
		}
		#endregion
	}
}
