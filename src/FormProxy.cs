/*
 * Dialog that edits a single HTTP proxy string and keeps it in config\proxy.xml under the startup
 * folder. The constructor builds the controls and then reads the file, so ProxyString holds the
 * saved value as soon as the form exists, even if it is never shown. Pressing Ok copies the text
 * box into ProxyString and rewrites the file.
 */
#region Using directives

using System;
using System.Text;
using System.IO;

using System.Windows.Forms;
using System.Xml;

#endregion

namespace Webradio2
{
	/// <summary>
	/// Summary description for FormProxy.
	/// </summary>
	public class FormProxy : System.Windows.Forms.Form
	{
		/// <summary>
		/// Required designer variable.
		/// </summary>
		private System.ComponentModel.IContainer components = null;

		/// <summary>
		/// Fixed location read by ReadSettings and overwritten by WriteSettings; the config folder
		/// must already exist for the write to succeed.
		/// </summary>
		private readonly string settingFile = String.Concat(Application.StartupPath,"\\config\\proxy.xml");
		private System.Windows.Forms.Label label1;
		private System.Windows.Forms.TextBox txtProxyString;
		private System.Windows.Forms.Button buttCancel;
		private System.Windows.Forms.Button buttOk;
		/// <summary>
		/// Stays empty when there is no file or no proxy element; an empty value means no proxy is
		/// used.
		/// </summary>
		private string connectionString = string.Empty;

		#region Designer

		protected override void Dispose( bool disposing )
		{
			if( disposing )
			{
				if( components != null )
					components.Dispose();
			}
			base.Dispose( disposing );
		}
		private void InitializeComponent()
		{
			System.ComponentModel.ComponentResourceManager resources = new System.ComponentModel.ComponentResourceManager(typeof(FormProxy));
			this.label1 = new System.Windows.Forms.Label();
			this.txtProxyString = new System.Windows.Forms.TextBox();
			this.buttCancel = new System.Windows.Forms.Button();
			this.buttOk = new System.Windows.Forms.Button();
			this.SuspendLayout();
			// 
			// label1
			// 
			this.label1.AutoSize = true;
			this.label1.Location = new System.Drawing.Point(12, 20);
			this.label1.Name = "label1";
			this.label1.Size = new System.Drawing.Size(284, 13);
			this.label1.TabIndex = 0;
			this.label1.Text = "Specify HTTP proxy address \'[user:password@]server:port\'";
			// 
			// txtProxyString
			// 
			this.txtProxyString.Location = new System.Drawing.Point(15, 36);
			this.txtProxyString.Name = "txtProxyString";
			this.txtProxyString.Size = new System.Drawing.Size(280, 20);
			this.txtProxyString.TabIndex = 2;
			// 
			// buttCancel
			// 
			this.buttCancel.DialogResult = System.Windows.Forms.DialogResult.Cancel;
			this.buttCancel.Location = new System.Drawing.Point(231, 62);
			this.buttCancel.Name = "buttCancel";
			this.buttCancel.Size = new System.Drawing.Size(64, 23);
			this.buttCancel.TabIndex = 5;
			this.buttCancel.Text = "Cancel";
			this.buttCancel.UseVisualStyleBackColor = true;
			this.buttCancel.Click += new System.EventHandler(this.buttCancel_Click);
			// 
			// buttOk
			// 
			this.buttOk.DialogResult = System.Windows.Forms.DialogResult.OK;
			this.buttOk.Location = new System.Drawing.Point(161, 62);
			this.buttOk.Name = "buttOk";
			this.buttOk.Size = new System.Drawing.Size(64, 23);
			this.buttOk.TabIndex = 4;
			this.buttOk.Text = "Ok";
			this.buttOk.UseVisualStyleBackColor = true;
			this.buttOk.Click += new System.EventHandler(this.buttOk_Click);
			// 
			// FormProxy
			// 
			this.AutoScaleDimensions = new System.Drawing.SizeF(6F, 13F);
			this.AutoScaleMode = System.Windows.Forms.AutoScaleMode.Font;
			this.ClientSize = new System.Drawing.Size(307, 95);
			this.Controls.Add(this.buttCancel);
			this.Controls.Add(this.buttOk);
			this.Controls.Add(this.txtProxyString);
			this.Controls.Add(this.label1);
			this.FormBorderStyle = System.Windows.Forms.FormBorderStyle.FixedToolWindow;
			this.Icon = ((System.Drawing.Icon)(resources.GetObject("$this.Icon")));
			this.Name = "FormProxy";
			this.StartPosition = System.Windows.Forms.FormStartPosition.CenterParent;
			this.Text = "Proxy Settings";
			this.ResumeLayout(false);
			this.PerformLayout();
		}
		#endregion

		#region Properties
		public string ProxyString
		{
			get{return connectionString;}
			set{connectionString = value;}
		}

		#endregion

		#region Constructor
		public FormProxy()
		{
			InitializeComponent();
			// Must follow InitializeComponent because it fills txtProxyString.
			ReadSettings();
		}

		#endregion
        #region Write XML
        private void WriteSettings()
        {
            // Creates or truncates the file, so each save replaces the previous setting entirely.
            System.Xml.XmlTextWriter myXmlTextWriter =
                new XmlTextWriter(this.settingFile,
                System.Text.Encoding.Default);

            myXmlTextWriter.Formatting = Formatting.Indented;

            //Write the XML declaration.
            myXmlTextWriter.WriteStartDocument();

            //<proxy>
            myXmlTextWriter.WriteStartElement("proxy");
            myXmlTextWriter.WriteAttributeString("conString", txtProxyString.Text);
            myXmlTextWriter.WriteEndElement();

            myXmlTextWriter.WriteEndDocument();

            myXmlTextWriter.Close();
        }
        #endregion

        #region Read XML
        private void ReadSettings()
        {
            if (File.Exists(settingFile))
            {
                System.Xml.XmlDocument myXmlDocument = new System.Xml.XmlDocument();
                // No external resources such as DTDs are fetched while loading.
                myXmlDocument.XmlResolver = null;
                myXmlDocument.Load(this.settingFile);

                System.Xml.XmlNodeList proxyNodes = myXmlDocument.GetElementsByTagName("proxy");

                if (proxyNodes.Count > 0)
                {
                    // Only the first proxy element counts.
                    this.connectionString = proxyNodes[0].Attributes["conString"].InnerText;
                }
            }
            this.txtProxyString.Text = this.connectionString;
        }
        #endregion
        #region events

        private void buttOk_Click(object sender, EventArgs e)
        {
            this.connectionString = txtProxyString.Text;
            WriteSettings();
        }

        /// <summary>
        /// Nothing is saved here; the button's DialogResult alone closes the dialog.
        /// </summary>
        private void buttCancel_Click(object sender, EventArgs e)
		{
		}
		#endregion
	}
}
