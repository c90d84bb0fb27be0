using System;
using System.Windows.Forms;
using System.Xml;

namespace Webradio2
{
	/// <summary>
	/// Edits the names and addresses of the six preset buttons and writes them to
	/// config\stations.xml, which RadioStationsIO reads.
	/// </summary>
	public class Stations : System.Windows.Forms.Form
	{
		private readonly string stationConfigPath = Application.StartupPath + @"\config\stations.xml";
		private System.Windows.Forms.Button buttOk;
		private System.Windows.Forms.Button buttCancel;
		private System.Windows.Forms.Label lblName;
		private System.Windows.Forms.Label lblUrl;
		private System.Windows.Forms.TextBox[] txtNames;
		private System.Windows.Forms.TextBox[] txtUrls;
		private readonly Webradio2.Fonts.RadioFont radioFont = new Webradio2.Fonts.RadioFont();

		/// <summary>
		/// Required designer variable.
		/// </summary>
		private System.ComponentModel.IContainer components = null;

		public Stations()
		{
			InitializeComponent();
			this.Font = radioFont.GetMemFont(7);

			// Row i holds position i + 1.
			foreach (Station s in RadioStationsIO.ReadStations())
			{
				if (s.Position >= 1 && s.Position <= 6)
				{
					txtNames[s.Position - 1].Text = s.Name;
					txtUrls[s.Position - 1].Text = s.Url;
				}
			}
		}

		/// <summary>
		/// All six rows are written, an emptied one with its empty address, so that ReadStations
		/// fills every slot and the emptied button gets the empty station.
		/// </summary>
		private void WriteStations()
		{
			XmlTextWriter writer = new XmlTextWriter(stationConfigPath, System.Text.Encoding.UTF8);
			writer.Formatting = Formatting.Indented;
			writer.WriteStartDocument();
			writer.WriteStartElement("stations");

			for (int i = 0; i < 6; i++)
			{
				writer.WriteStartElement("station");
				writer.WriteElementString("position", (i + 1).ToString());
				writer.WriteElementString("name", txtNames[i].Text);
				writer.WriteElementString("url", txtUrls[i].Text.Trim());
				writer.WriteEndElement();
			}

			writer.WriteEndElement();
			writer.WriteEndDocument();
			writer.Close();
		}

		private void buttOk_Click(object sender, EventArgs e)
		{
			WriteStations();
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
			this.txtNames = new System.Windows.Forms.TextBox[6];
			this.txtUrls = new System.Windows.Forms.TextBox[6];
			this.SuspendLayout();
			// 
			// lblName, lblUrl
			// 
			this.lblName.AutoSize = true;
			this.lblName.Location = new System.Drawing.Point(30, 9);
			this.lblName.Text = "Name";
			this.lblUrl.AutoSize = true;
			this.lblUrl.Location = new System.Drawing.Point(166, 9);
			this.lblUrl.Text = "URL";
			this.Controls.Add(this.lblName);
			this.Controls.Add(this.lblUrl);
			// 
			// one row a preset button
			// 
			for (int i = 0; i < 6; i++)
			{
				System.Windows.Forms.Label lblPosition = new System.Windows.Forms.Label();
				lblPosition.Location = new System.Drawing.Point(12, 28 + i * 26);
				lblPosition.Size = new System.Drawing.Size(15, 20);
				lblPosition.Text = (i + 1).ToString();
				this.txtNames[i] = new System.Windows.Forms.TextBox();
				this.txtNames[i].Location = new System.Drawing.Point(30, 25 + i * 26);
				this.txtNames[i].Name = "txtName" + (i + 1);
				this.txtNames[i].Size = new System.Drawing.Size(130, 20);
				this.txtNames[i].TabIndex = 2 * i;
				this.txtUrls[i] = new System.Windows.Forms.TextBox();
				this.txtUrls[i].Location = new System.Drawing.Point(166, 25 + i * 26);
				this.txtUrls[i].Name = "txtUrl" + (i + 1);
				this.txtUrls[i].Size = new System.Drawing.Size(300, 20);
				this.txtUrls[i].TabIndex = 2 * i + 1;
				this.Controls.Add(lblPosition);
				this.Controls.Add(this.txtNames[i]);
				this.Controls.Add(this.txtUrls[i]);
			}
			// 
			// buttOk
			// 
			this.buttOk.DialogResult = System.Windows.Forms.DialogResult.OK;
			this.buttOk.Location = new System.Drawing.Point(332, 187);
			this.buttOk.Name = "buttOk";
			this.buttOk.Size = new System.Drawing.Size(64, 23);
			this.buttOk.TabIndex = 12;
			this.buttOk.Text = "Ok";
			this.buttOk.Click += new System.EventHandler(this.buttOk_Click);
			// 
			// buttCancel
			// 
			this.buttCancel.DialogResult = System.Windows.Forms.DialogResult.Cancel;
			this.buttCancel.Location = new System.Drawing.Point(402, 187);
			this.buttCancel.Name = "buttCancel";
			this.buttCancel.Size = new System.Drawing.Size(64, 23);
			this.buttCancel.TabIndex = 13;
			this.buttCancel.Text = "Cancel";
			// 
			// Stations
			// 
			this.CancelButton = this.buttCancel;
			this.ClientSize = new System.Drawing.Size(478, 220);
			this.Controls.Add(this.buttOk);
			this.Controls.Add(this.buttCancel);
			this.FormBorderStyle = System.Windows.Forms.FormBorderStyle.FixedToolWindow;
			this.Name = "Stations";
			this.StartPosition = System.Windows.Forms.FormStartPosition.CenterParent;
			this.Text = "Preset buttons";
			this.ResumeLayout(false);
			this.PerformLayout();
		}
		#endregion
	}
}
