/*
 * Shows a checklist of genres and rebuilds the gzipped station preset file from the genres the
 * user ticks. On load a worker thread fetches the genre names through SCReaper, pre-ticks those
 * saved in genres.xml and re-enables the controls. OK starts a second worker that backs up
 * presets.xml.gz, writes presets.xml genre by genre with the stations SCReaper returns, gzips it
 * and removes the plain file and the backup, while a third thread saves the ticked genres to
 * genres.xml. Control changes from the workers go through Invoke with small delegates, and after a
 * failure the backup or an embedded copy is put back before the form closes.
 */
using Webradio2.Fonts;
using System;
using System.Drawing;
using System.ComponentModel;
using System.Windows.Forms;
using System.Xml;
using System.Threading;
using System.Net;
using System.Reflection;
using System.Runtime.InteropServices;
using System.IO;
using System.Text;
using System.IO.Compression;

namespace Webradio2 {
	public class CreatePresetList : System.Windows.Forms.Form {
		// Declare the P/Invoke constant and function for the close button
        private const int SC_CLOSE = 0xF060;
        /// <summary>
        /// Flag for EnableMenuItem that greys a menu item; together with SC_CLOSE it disables the
        /// window's close command while a worker runs.
        /// </summary>
        private const int MF_GRAYED = 0x00000001;

		[DllImport("user32.dll")]
        private static extern IntPtr GetSystemMenu(IntPtr hWnd, bool bRevert);
        
        [DllImport("user32.dll")]
        private static extern int EnableMenuItem(IntPtr hMenu, int wIDEnableItem, int wEnable);

		/// <summary>
		/// Called before InitializeComponent, so the in-memory font at size 8 is already the form's
		/// font when the designer layout, which scales by font, is applied.
		/// </summary>
		private void SetFont() { this.Font = radioFont.GetMemFont(8); }

		// Thread Declarations
		private System.Threading.Thread workingThread;
		/// <summary>
		/// Writes genres.xml from the ticked items while BuildPresetList, on workingThread, writes
		/// the station list.
		/// </summary>
		private System.Threading.Thread saveSettingsThread;
		// Writer Declarations
        private System.Xml.XmlTextWriter writer;
		// Predefined Variables
		private readonly string presetFile = Application.StartupPath + @"\config\presets.xml";
		/// <summary>
		/// The compressed file is the one kept on disk; presetFile exists only between writing and
		/// compressing, or as a leftover that the recovery path deletes.
		/// </summary>
		private readonly string presetFileGz = Application.StartupPath + @"\config\presets.xml.gz";
		/// <summary>
		/// Holds the genres ticked on the last OK; they are read back on the next load to pre-tick
		/// them.
		/// </summary>
		private readonly string settingFile = Application.StartupPath + @"\config\genres.xml";

		private RadioFont radioFont = new RadioFont();

		#region Delegates
		// Add Genre Delegate
		private delegate void AddGenreDelegate(string genre);
		// Update Status Delegate
		private delegate void UpdateStatusDelegate(string status);
		// Enable or Disable Control Delegate
		private delegate void EnableDisableControlDelegate(Control control, bool enabled);
		// Check Genre Delegate
		private delegate void CheckGenreDelegate(ListViewItem item);
		// Close Button Delegate
		private delegate void FormCloseButtonDelegate(bool enabled);
		#endregion
		#region Windows Controls and Related Code
		private System.Windows.Forms.ListView lvGenres;
		private System.Windows.Forms.StatusStrip statusStrip1;
		private System.Windows.Forms.ToolStripStatusLabel lblStatus;
		private System.Windows.Forms.Button buttOk;
		private System.Windows.Forms.Button buttCancel;
		/// <summary>
		/// Required designer variable.
		/// </summary>
		private System.ComponentModel.IContainer components = null;

		/// <summary>
		/// Because the cross-thread check is turned off after InitializeComponent, the worker
		/// threads can read lvGenres.Items and CheckedItems directly, as GetGenres and
		/// BuildPresetList do, without an InvalidOperationException.
		/// </summary>
		public CreatePresetList() {
			// For Wine Compatibility only >.<
			SetFont();
			InitializeComponent();
			// For Wine Compatibility only >.<
			Control.CheckForIllegalCrossThreadCalls = false;
		}

		private void CreatePresetList_Load(object sender, System.EventArgs e) {
			// Start working thread
			workingThread = new Thread(new ThreadStart(GetGenres));
			// The fetch runs off the UI thread so the form can repaint its status during the
			// download; GetGenres disables the controls before doing anything else.
			workingThread.Start();
		}

		private void GetGenres() {
			// Disable Controls
			DisableControls();
			// Declare local variables;
			UpdateStatusDelegate updateStatus = new UpdateStatusDelegate(UpdateStatus);
			AddGenreDelegate addGenre = new AddGenreDelegate(AddGenre);
			CheckGenreDelegate checkGenre = new CheckGenreDelegate(CheckGenre);

			// Download File
			this.Invoke(updateStatus, new object[] { "Downloading genres" });
			string[] downloadGenres = SCReaper.GetGenres(false);
			// Null when genres.xml is missing or unreadable; TestGenre then treats every genre as
			// unticked.
			string[] presetGenres = ReadPresetSettings();

			// A null download skips filling the list, so the form ends with an empty list and its
			// controls enabled again.
			if(downloadGenres != null) {
				// Add Items
				for(int i=0; i<downloadGenres.Length; i++) {
					// Add Item
					this.Invoke(updateStatus, new object[] { "Adding genre " + i + " of " + downloadGenres.Length });
					// Items[i] below relies on the list being empty at the start and on each Add
					// appending, so the item just added sits at index i.
					this.Invoke(addGenre, new object[] { downloadGenres[i] });

					// Check Item if in preset settings
					if(TestGenre(presetGenres, downloadGenres[i])) { this.Invoke(checkGenre, new object[] { lvGenres.Items[i] }); }
				}
			}
			// Done
			this.Invoke(updateStatus, new object[] { "Idle" });
			// Enable Controls
			EnableControls();
		}

		private void AddGenre(string genre) {
			lvGenres.Items.Add(genre);
		}

		private void UpdateStatus(string status) {
			lblStatus.Text = status;
		}

		/// <summary>
		/// Acts on the window's system menu, so greying SC_CLOSE also disables the title-bar close
		/// button while a worker runs.
		/// </summary>
		private void FormCloseButton(bool enabled) {
			if(enabled) { EnableMenuItem(GetSystemMenu(this.Handle, false), SC_CLOSE, SC_CLOSE); }
            else { EnableMenuItem(GetSystemMenu(this.Handle, false), SC_CLOSE, MF_GRAYED); }
		}

		private void EnableDisableControl(Control control, bool enabled) { control.Enabled = enabled; }

		private void CheckGenre(ListViewItem item) { item.Checked = true; }

		/// <summary>
		/// Each control is switched by its own Invoke so the change runs on the UI thread; it makes
		/// the same four calls as DisableControls, in the same order.
		/// </summary>
		private void EnableControls() {
			// As Invoke only allows for 1 parameter, use thread and invoke in one line
			this.Invoke(new EnableDisableControlDelegate(EnableDisableControl), new object[] { buttOk, true });
			this.Invoke(new EnableDisableControlDelegate(EnableDisableControl), new object[] { buttCancel, true });
			this.Invoke(new FormCloseButtonDelegate(FormCloseButton), new object[] { true });
			this.Invoke(new EnableDisableControlDelegate(EnableDisableControl), new object[] { lvGenres, true });
		}

		private void DisableControls() {
			// As Invoke only allows for 1 parameter, use thread and invoke in one line
			this.Invoke(new EnableDisableControlDelegate(EnableDisableControl), new object[] { buttOk, false });
			this.Invoke(new EnableDisableControlDelegate(EnableDisableControl), new object[] { buttCancel, false });
			this.Invoke(new FormCloseButtonDelegate(FormCloseButton), new object[] { false });
			this.Invoke(new EnableDisableControlDelegate(EnableDisableControl), new object[] { lvGenres, false });
		}

		private void buttCancel_Click(object sender, System.EventArgs e) {
			// Close
			this.Close();
		}

		private void buttOk_Click(object sender, System.EventArgs e) {
			// Reuses workingThread; the load thread has already finished, because the OK button is
			// only enabled at its end.
			workingThread = new Thread(new ThreadStart(BuildPresetList));
			workingThread.Start();
		}

		private void BuildPresetList() {
			// Disable Controls
			DisableControls();
			// Declare local variables
			UpdateStatusDelegate updateStatus = new UpdateStatusDelegate(UpdateStatus);
			ListViewItem item;
			string genreString;
			SCStation[] gStations;
			// Copy original file (cause we could crash anywhere within this function :x)
			this.Invoke(updateStatus, new object[] { "Writing new list" });
			// Any existing backup is overwritten; this copy is what the catch block restores and
			// what CreateGZip deletes last on success.
			if(System.IO.File.Exists(presetFileGz)) System.IO.File.Copy(presetFileGz, presetFileGz + ".bak", true);
			// Make new preset list
            try {
				writer = new System.Xml.XmlTextWriter(presetFile, System.Text.Encoding.UTF8);
                writer.Formatting = System.Xml.Formatting.Indented;
                writer.WriteStartDocument();
                writer.WriteStartElement("stations");
                // Only get stations of selected genres in list
                int totalItems = lvGenres.CheckedItems.Count;
				// Start saving settings
				saveSettingsThread = new System.Threading.Thread(new System.Threading.ParameterizedThreadStart(WritePresetSettings));
				// Both threads read the same CheckedItems collection at once; the settings thread
				// writes genres.xml on its own, and its outcome does not affect the station list.
				saveSettingsThread.Start(lvGenres.CheckedItems);

				int genreCount = 0;
                // Example: three ticked genres give the statuses "genre 1 of 3" to "genre 3 of 3"
                // and one SCReaper.GetStations call each.
                for(int i=0; i<totalItems; i++) {
					// Update status
					this.Invoke(updateStatus, new object[] { "Writing new list genre " + (i+1) + " of " + totalItems });
					// Get item
					item = lvGenres.CheckedItems[i];
					genreString = item.Text;
					// Get Stations
					gStations = SCReaper.GetStations(genreString);
					
					// Write genre
					if(gStations != null) {
						// Genres whose station fetch returned null are left out entirely, and
						// genreCount counts only the genres written.
						writer.WriteStartElement("genre");
						writer.WriteAttributeString("name", genreString);
						// Write stations
						foreach(SCStation gStation in gStations) {
							writer.WriteStartElement("station");
							writer.WriteAttributeString("name", gStation.StationName);
							writer.WriteAttributeString("id", gStation.StationId);
							writer.WriteEndElement();
						}
						// End Write genre
						writer.WriteEndElement();

						genreCount++;
					}
				}
				// Close File
				writer.WriteEndElement();
                writer.WriteEndDocument();
                writer.Close();

				// Create zip of presets with an updated thread part when done.
				if(genreCount > 0) { CreateGZip(); } else {
					MessageBox.Show("Did not retrive any stations for any genres,\r\nNo new list was created!", "Error", MessageBoxButtons.OK, MessageBoxIcon.Hand);
					throw new System.Exception("Error");
				}
			} catch {
				// Closing again releases the file handle if the failure came before the first
				// Close, so the partial presets.xml can be deleted; errors are swallowed so the
				// restore below still runs.
				try {
                    // Delete Empty File, once the writer lets go of it
                    writer.Close();
                    if(File.Exists(presetFile)) { File.Delete(presetFile); }
				} catch { }

                try {
                    // Put back original if GZ file is still within config dir
                    if(System.IO.File.Exists(presetFileGz + ".bak")) {
						// Restoring the backup puts the previous presets.xml.gz back in place, and
						// the backup is then removed.
						System.IO.File.Copy(presetFileGz + ".bak", presetFileGz, true);
                        System.IO.File.Delete(presetFileGz + ".bak");
                    }
                    else {
                        // something went wrong, copy the embedded list, already GZ, to the file system.
                        System.IO.Stream stream = Assembly.GetExecutingAssembly().GetManifestResourceStream("Webradio2.presets.xml.gz");
                        // Without a backup, the preset list bundled as a manifest resource is
                        // written out as the gzipped file.
                        Byte[] buffer = new Byte[stream.Length];
                        stream.Read(buffer, 0, buffer.Length);
                        System.IO.File.WriteAllBytes(presetFileGz, buffer);
                    }
                } catch { }
			}
			// Done, return  OK dialog result.
			this.DialogResult = DialogResult.OK;
			// Close
			this.Close();
		}

		/// <summary>
		/// Reads the whole XML into memory and writes it compressed to presetFileGz, replacing any
		/// previous file. The GZipStream is closed before the file stream so the gzip trailer is
		/// flushed. The backup is deleted last, so if any earlier step throws, the catch in
		/// BuildPresetList still finds it and restores the old list.
		/// </summary>
		private void CreateGZip() {
			// Open presets XML
            FileStream stream = new FileStream(presetFile, FileMode.Open);
            Byte[] buffer = new Byte[stream.Length];
            stream.Read(buffer, 0, buffer.Length);
            stream.Close();
			// Write bytes into GZip file
			FileStream Outstream = new FileStream(presetFileGz, FileMode.Create);
			GZipStream gzStream = new GZipStream(Outstream, CompressionMode.Compress);
			gzStream.Write(buffer, 0, buffer.Length);
			gzStream.Close();
			Outstream.Close();
			// No more XML file
			File.Delete(presetFile);
			// All done, remove backup
			File.Delete(presetFileGz + ".bak");
		}

		/// <summary>
		/// Runs on saveSettingsThread and receives the CheckedItems collection as its argument.
		/// With nothing ticked it writes nothing, leaving the previous genres.xml in place. The
		/// file uses the system's default encoding, unlike the UTF-8 preset file. Any failure
		/// deletes genres.xml, so the next load pre-ticks nothing.
		/// </summary>
		private void WritePresetSettings(object o) {
			try {
				// Cast object to checked list view item collection
				ListView.CheckedListViewItemCollection col = (ListView.CheckedListViewItemCollection)o;
				// Give genre to delegate
				if(col.Count > 0) {
					System.Xml.XmlTextWriter writer = new System.Xml.XmlTextWriter(settingFile, System.Text.Encoding.Default);
					writer.Formatting = System.Xml.Formatting.Indented;
					writer.WriteStartDocument();
					writer.WriteStartElement("preset_genres");
					// Write items
					foreach(ListViewItem item in col) {
						writer.WriteStartElement("genre");
						writer.WriteAttributeString("id", item.Text);
						writer.WriteEndElement();
					}
					// Close preset settings
					writer.WriteEndElement();
					writer.WriteEndDocument();
					writer.Close();
				}
			} catch { 
				try
				{
					// Delete Empty File
					if (File.Exists(settingFile)) { File.Delete(settingFile); }
				} catch { }
			}
		}

		/// <summary>
		/// Returns the id attribute of every genre element in document order, or null if the file
		/// is missing, malformed or has an element without an id; XmlResolver is cleared so no
		/// external entities or DTDs are fetched while loading.
		/// </summary>
		private string[] ReadPresetSettings() {
			try {
				// Get Genres
				WebClient client = new WebClient();
				Stream stream = client.OpenRead(settingFile);
                XmlDocument xmlSettings = new XmlDocument();
                xmlSettings.XmlResolver = null;
                using (stream) xmlSettings.Load(stream);
                XmlNodeList nodeList = xmlSettings.GetElementsByTagName("genre");
				string[] genres = new string[nodeList.Count];
				for(int i=0; i<nodeList.Count; i++) {
					// Add Nodes to genres
					genres[i] = nodeList[i].Attributes.GetNamedItem("id").Value;
				}
				return genres;
			} catch {
				return null;
			}
		}

		/// <summary>
		/// Uses an exact, case-sensitive match; a null list, which ReadPresetSettings returns on
		/// failure, means no genre is pre-ticked.
		/// </summary>
		private bool TestGenre(string[] genres, string genre) {
			if(genres == null) return false;
			foreach(string s in genres) { if(s.Equals(genre)) return true; }
			return false;
		}
		#endregion
		#region Windows Designer
		/// <summary>
		/// Clean up any resources being used.
		/// </summary>
		protected override void Dispose( bool disposing ) {
			if( disposing ) {
				if (components != null) {
					components.Dispose();
				}
			}
			base.Dispose( disposing );
		}

		/// <summary>
		/// Required method for Designer support - do not modify
		/// the contents of this method with the code editor.
		/// </summary>
		private void InitializeComponent() {
			System.ComponentModel.ComponentResourceManager resources = new System.ComponentModel.ComponentResourceManager(typeof(CreatePresetList));
			this.lvGenres = new System.Windows.Forms.ListView();
			this.statusStrip1 = new System.Windows.Forms.StatusStrip();
			this.lblStatus = new System.Windows.Forms.ToolStripStatusLabel();
			this.buttOk = new System.Windows.Forms.Button();
			this.buttCancel = new System.Windows.Forms.Button();
			this.statusStrip1.SuspendLayout();
			this.SuspendLayout();
			// 
			// lvGenres
			// 
			this.lvGenres.Anchor = ((System.Windows.Forms.AnchorStyles)((((System.Windows.Forms.AnchorStyles.Top | System.Windows.Forms.AnchorStyles.Bottom) 
            | System.Windows.Forms.AnchorStyles.Left) 
            | System.Windows.Forms.AnchorStyles.Right)));
			this.lvGenres.CheckBoxes = true;
			this.lvGenres.Location = new System.Drawing.Point(12, 12);
			this.lvGenres.Name = "lvGenres";
			this.lvGenres.Size = new System.Drawing.Size(463, 249);
			this.lvGenres.TabIndex = 0;
			this.lvGenres.UseCompatibleStateImageBehavior = false;
			this.lvGenres.View = System.Windows.Forms.View.List;
			// 
			// statusStrip1
			// 
			this.statusStrip1.Items.AddRange(new System.Windows.Forms.ToolStripItem[] {
            this.lblStatus});
			this.statusStrip1.Location = new System.Drawing.Point(0, 295);
			this.statusStrip1.Name = "statusStrip1";
			this.statusStrip1.Size = new System.Drawing.Size(487, 22);
			this.statusStrip1.TabIndex = 1;
			this.statusStrip1.Text = "statusStrip1";
			// 
			// lblStatus
			// 
			this.lblStatus.Name = "lblStatus";
			this.lblStatus.Size = new System.Drawing.Size(0, 17);
			// 
			// buttOk
			// 
			this.buttOk.Anchor = ((System.Windows.Forms.AnchorStyles)((System.Windows.Forms.AnchorStyles.Bottom | System.Windows.Forms.AnchorStyles.Right)));
			this.buttOk.Location = new System.Drawing.Point(319, 267);
			this.buttOk.Name = "buttOk";
			this.buttOk.Size = new System.Drawing.Size(75, 23);
			this.buttOk.TabIndex = 2;
			this.buttOk.Text = "OK";
			this.buttOk.UseVisualStyleBackColor = true;
			this.buttOk.Click += new System.EventHandler(buttOk_Click);
			// 
			// buttCancel
			// 
			this.buttCancel.Anchor = ((System.Windows.Forms.AnchorStyles)((System.Windows.Forms.AnchorStyles.Bottom | System.Windows.Forms.AnchorStyles.Right)));
			this.buttCancel.DialogResult = System.Windows.Forms.DialogResult.Cancel;
			this.buttCancel.Location = new System.Drawing.Point(400, 267);
			this.buttCancel.Name = "buttCancel";
			this.buttCancel.Size = new System.Drawing.Size(75, 23);
			this.buttCancel.TabIndex = 3;
			this.buttCancel.Text = "Cancel";
			this.buttCancel.UseVisualStyleBackColor = true;
			this.buttCancel.Click += new System.EventHandler(buttCancel_Click);
			// 
			// CreatePresetList
			// 
			this.AutoScaleDimensions = new System.Drawing.SizeF(6F, 13F);
			this.AutoScaleMode = System.Windows.Forms.AutoScaleMode.Font;
			this.ClientSize = new System.Drawing.Size(487, 317);
			this.Controls.Add(this.buttCancel);
			this.Controls.Add(this.buttOk);
			this.Controls.Add(this.statusStrip1);
			this.Controls.Add(this.lvGenres);
			this.Icon = ((System.Drawing.Icon)(resources.GetObject("$this.Icon")));
			this.Name = "CreatePresetList";
			this.StartPosition = System.Windows.Forms.FormStartPosition.CenterParent;
			this.Text = "Create a list of presets";
			this.Load += new System.EventHandler(this.CreatePresetList_Load);
			this.statusStrip1.ResumeLayout(false);
			this.statusStrip1.PerformLayout();
			this.ResumeLayout(false);
			this.PerformLayout();

		}
		#endregion
	}
}
