/*
 * A Windows Forms dialog that lists the .mp3 and .ogg files found anywhere under a recordings
 * folder beside the executable, and lets the user play, pause, stop, rename, delete or open them.
 * LoadFiles rebuilds the path list and the list view together, so list item i always names
 * files[i], and every handler finds its path by the selected item's index. A single BASS stream
 * handle is shared by the playback buttons. That stream is freed before a delete or rename and
 * when the form closes. Renaming copies the file to the new name and then deletes the old one.
 */
namespace Webradio2
{
	using System;
	using System.Drawing;
	using System.Collections;
	using System.ComponentModel;
	using System.Windows.Forms;
	using System.Diagnostics;
	using System.IO;
	using Un4seen.Bass;
	using Webradio2.Properties;

	public class Recordings : System.Windows.Forms.Form
	{

		#region instance variables

		/// <summary>
		/// Full paths in discovery order. Entry i matches lvFiles item i, and LoadFiles rebuilds
		/// the list from scratch each time.
		/// </summary>
		private System.Collections.ArrayList files; 

		private System.Windows.Forms.Button buttStop;
		private System.Windows.Forms.Button buttPause;
		private System.Windows.Forms.Button buttPlay;
		private System.Windows.Forms.Panel pnlPlaybackControls;
		private System.Windows.Forms.ListView lvFiles;
		private System.Windows.Forms.ColumnHeader columnHeader1;
		private System.Windows.Forms.ColumnHeader columnHeader2;
		private System.Windows.Forms.ContextMenuStrip mnuRecordings;
		private System.Windows.Forms.ToolStripMenuItem mnuItemRename;
		private System.Windows.Forms.ToolStripMenuItem mnuItemDelete;
		private System.Windows.Forms.ToolStripMenuItem mnuOpen;
		private System.Windows.Forms.ToolStripSeparator toolStripSeparator1;

		private readonly string recDir = Application.StartupPath + "\\recordings\\";

        /// <summary>
        /// Handle of the current BASS stream, where 0 means none. PlayBass only creates a stream
        /// while this is 0.
        /// </summary>
        private int bassStream;
        /// <summary>
        /// Set by Pause and cleared by PlayBass. While it is true, Play keeps the existing stream
        /// so that playback resumes instead of reopening the file.
        /// </summary>
        private bool paused;

		private System.ComponentModel.IContainer components = null;

		#endregion

		public Recordings()
		{
			InitializeComponent();
            bassStream = 0;
            paused = false;
			// Mono's type-ahead search in the list reads F2's key code as the letter 'q' and moves
			// the selection before lvFiles_KeyUp edits it, so the form takes F2 first.
			KeyPreview = true;
			KeyDown += Recordings_KeyDown;
		}

		private void Recordings_KeyDown(object sender, System.Windows.Forms.KeyEventArgs e)
		{
			// Only F2's KeyDown is marked handled, so the list never acts on it, while its KeyUp
			// still reaches lvFiles_KeyUp.
			e.Handled = e.KeyCode == Keys.F2;
		}

		private void Recordings_Load(object sender, System.EventArgs e)
		{			
			LoadFiles();
		}

		private void LoadFiles()
		{
			// Both collections are cleared together to keep their indices aligned. The folder is
			// created first so that GetFiles never reads a missing path.
			files = new System.Collections.ArrayList();
			lvFiles.Items.Clear();
			if (!Directory.Exists(recDir)) Directory.CreateDirectory(recDir);
			GetFiles(recDir);
			foreach (string s in files)
				lvFiles.Items.Add(new ListViewItem(new String [] {new FileInfo(s).Name, new FileInfo(s).Length/1024 + " KB"}));			
			if (files.Count > 0)
				lvFiles.Items[0].Selected = true;
            pnlPlaybackControls.Enabled = files.Count > 0;
		}

		private void GetFiles(string path)
		{
			foreach (string s in Directory.GetFiles(path))
			{				
				string ext = new FileInfo(s).Extension;
				// The comparison is exact and case-sensitive, so only lowercase .mp3 and .ogg
				// extensions are listed.
				if (ext.Equals(".mp3") || ext.Equals(".ogg"))
					files.Add(s);
			}

			// Subfolders are visited after the current folder's own files, which fixes the order
			// of files and of the list rows.
			foreach (string directory in Directory.GetDirectories(path))
				GetFiles(directory);
		}

		#region control handlers

		private void buttPlay_Click(object sender, System.EventArgs e)
		{
            if (lvFiles.SelectedItems.Count > 0)
            {
                // When not paused, the old stream is freed so that PlayBass opens the selected
                // file. When paused, the handle stays non-zero and PlayBass resumes it.
                if(!paused)
				    StopBass();
                string selected = files[lvFiles.SelectedItems[0].Index].ToString();
                PlayBass(selected);     		    
            }
		}

		private void buttPause_Click(object sender, System.EventArgs e)
		{
            Bass.BASS_ChannelPause(bassStream);
            paused = true;
       }

		private void buttStop_Click(object sender, System.EventArgs e)
		{
			StopBass();
		}
 
		#endregion

		private void StopBass()
		{
            Bass.BASS_StreamFree(bassStream);
            bassStream = 0;
		}

		private void PlayBass(string filename)
		{
			// A stream is only created when none is held. A paused stream is reused, and playing
			// it with restart false continues from where it stopped.
			if (bassStream == 0)
                bassStream = Bass.BASS_StreamCreateFile(filename, 0, 0, BASSStream.BASS_SAMPLE_SOFTWARE | BASSStream.BASS_SAMPLE_FLOAT);
            if (bassStream != 0)
            {
                // Frequency and pan are left unchanged (-1 and -101), and volume is set to 50.
                Bass.BASS_ChannelSetAttributes(bassStream, -1, 50, -101);
				Bass.BASS_ChannelPlay(bassStream, false);     // start playback				
			}
            // Cleared even when stream creation failed and nothing plays.
            paused = false;
       }

		#region controller

		private void DeleteFile()
		{
			// Playback stops before the prompt, so it stays stopped even if the user answers No.
			StopBass();
			string filename = files[lvFiles.SelectedItems[0].Index].ToString();
			string msg = "Are you sure you want to delete file \r\n" +
				"'" + new FileInfo(filename).Name + "'?";
			string caption = "Confirm File Deletion";
			try
			{
				// No is the default button, so pressing Enter keeps the file.
				if (DialogResult.Yes == MessageBox.Show(msg, caption, MessageBoxButtons.YesNo, MessageBoxIcon.Question, MessageBoxDefaultButton.Button2))
				{
					File.Delete(filename);
					LoadFiles();
				}
			}
			catch (Exception ex)
			{
				MessageBox.Show(ex.Message, "Error", MessageBoxButtons.OK, MessageBoxIcon.Error);
			}
		}
		#endregion

		private void Recordings_FormClosing(object sender, System.Windows.Forms.FormClosingEventArgs e)
		{
            Bass.BASS_ChannelStop(bassStream);
            Bass.BASS_StreamFree(bassStream);
        }

        private void lvFiles_AfterLabelEdit(object sender, System.Windows.Forms.LabelEditEventArgs e)
		{
			if (e.Label != null && e.Label != String.Empty)
			{
				if (lvFiles.SelectedItems.Count > 0)
				{
					StopBass();
					string oldpath = String.Empty;
					string newpath = String.Empty;
					try
					{	
						oldpath = files[lvFiles.SelectedItems[0].Index].ToString();
						// The typed label is used unchanged as the new file name in the same
						// folder, with no extension added.
						newpath = new FileInfo(oldpath).DirectoryName + "\\" + e.Label;
						if (!File.Exists(newpath))
						{
							File.Copy(oldpath, newpath);					
							// The original is deleted only when both files exist, so a failed copy
							// never loses it.
							if (File.Exists(oldpath) && File.Exists(newpath))
								File.Delete(oldpath);
							LoadFiles();						
						}
						else
						{
							// Cancelling the edit restores the old label in the list.
							e.CancelEdit = true;							
							MessageBox.Show("A file with that name already exists", "Error", MessageBoxButtons.OK, MessageBoxIcon.Error);
						}
					}
					catch (Exception ex)
					{
						MessageBox.Show(ex.Message, "Error", MessageBoxButtons.OK, MessageBoxIcon.Error);
						try
						{
							// After an error, the copy is removed only while the original still
							// exists, so at least one of the two files remains.
							if (File.Exists(oldpath) && File.Exists(newpath))
								File.Delete(newpath);
						}
						catch {}
						// Reloads so the list again matches the files actually on disk.
						LoadFiles();
					}					
				}
			}
		}

		private void lvFiles_KeyUp(object sender, System.Windows.Forms.KeyEventArgs e)
		{
			if (lvFiles.SelectedItems.Count > 0)
			{
				switch (e.KeyCode)
				{
					case Keys.Delete:
						DeleteFile();
						break;
					case Keys.F2:
						// Starts inline editing; the new name is applied in
						// lvFiles_AfterLabelEdit.
						lvFiles.SelectedItems[0].BeginEdit();
						break;
				}
			}			
		}

		private void mnuItemRename_Click(object sender, System.EventArgs e)
		{
			if (lvFiles.SelectedItems.Count > 0)
			{
				lvFiles.SelectedItems[0].BeginEdit();
			}
		}

		private void mnuItemDelete_Click(object sender, System.EventArgs e)
		{
			if (lvFiles.SelectedItems.Count > 0)
				DeleteFile();
		}

		private void mnuOpen_Click(object sender, System.EventArgs e)
		{
			// Mono's shell execute does not reach the desktop's opener, so there it is started by
			// name, with the path's backslashes made slashes.
			if (lvFiles.SelectedItems.Count > 0 && Environment.OSVersion.Platform == PlatformID.Unix)
				Process.Start("xdg-open", "\"" + files[lvFiles.SelectedItems[0].Index].ToString().Replace('\\', '/') + "\"");
			else if (lvFiles.SelectedItems.Count > 0)
				Process.Start(files[lvFiles.SelectedItems[0].Index].ToString());
		}

		private void lvFiles_BeforeLabelEdit(object sender, System.Windows.Forms.LabelEditEventArgs e)
		{
		}

		#region Windows Form Designer generated code
		/// <summary>
		/// Clean up any resources being used.
		/// </summary>
		protected override void Dispose( bool disposing )
		{
			if( disposing )
			{
				if(components != null)
				{
					// This also disposes the context menu, which InitializeComponent creates
					// inside components.
					components.Dispose();
				}
			}
			base.Dispose( disposing );
		}

		/// <summary>
		/// Required method for Designer support - do not modify
		/// the contents of this method with the code editor.
		/// </summary>
		private void InitializeComponent()
		{
            this.components = new System.ComponentModel.Container();
            System.ComponentModel.ComponentResourceManager resources = new System.ComponentModel.ComponentResourceManager(typeof(Recordings));
            this.pnlPlaybackControls = new System.Windows.Forms.Panel();
            this.lvFiles = new System.Windows.Forms.ListView();
            this.columnHeader1 = new System.Windows.Forms.ColumnHeader();
            this.columnHeader2 = new System.Windows.Forms.ColumnHeader();
            this.mnuRecordings = new System.Windows.Forms.ContextMenuStrip(this.components);
            this.mnuItemRename = new System.Windows.Forms.ToolStripMenuItem();
            this.mnuItemDelete = new System.Windows.Forms.ToolStripMenuItem();
            this.mnuOpen = new System.Windows.Forms.ToolStripMenuItem();
            this.toolStripSeparator1 = new System.Windows.Forms.ToolStripSeparator();
            this.buttPlay = new System.Windows.Forms.Button();
            this.buttStop = new System.Windows.Forms.Button();
            this.buttPause = new System.Windows.Forms.Button();
            this.pnlPlaybackControls.SuspendLayout();
            this.mnuRecordings.SuspendLayout();
            this.SuspendLayout();
            // 
            // pnlPlaybackControls
            // 
            this.pnlPlaybackControls.Anchor = ((System.Windows.Forms.AnchorStyles)((System.Windows.Forms.AnchorStyles.Bottom | System.Windows.Forms.AnchorStyles.Left)));
            this.pnlPlaybackControls.Controls.Add(this.buttPlay);
            this.pnlPlaybackControls.Controls.Add(this.buttStop);
            this.pnlPlaybackControls.Controls.Add(this.buttPause);
            this.pnlPlaybackControls.Location = new System.Drawing.Point(12, 179);
            this.pnlPlaybackControls.Name = "pnlPlaybackControls";
            this.pnlPlaybackControls.Size = new System.Drawing.Size(99, 39);
            this.pnlPlaybackControls.TabIndex = 20;
            // 
            // lvFiles
            // 
            this.lvFiles.Anchor = ((System.Windows.Forms.AnchorStyles)((((System.Windows.Forms.AnchorStyles.Top | System.Windows.Forms.AnchorStyles.Bottom) 
            | System.Windows.Forms.AnchorStyles.Left) 
            | System.Windows.Forms.AnchorStyles.Right)));
            this.lvFiles.Columns.AddRange(new System.Windows.Forms.ColumnHeader[] {
            this.columnHeader1,
            this.columnHeader2});
            this.lvFiles.ContextMenuStrip = this.mnuRecordings;
            this.lvFiles.FullRowSelect = true;
            this.lvFiles.HideSelection = false;
            this.lvFiles.LabelEdit = true;
            this.lvFiles.Location = new System.Drawing.Point(12, 12);
            this.lvFiles.Name = "lvFiles";
            this.lvFiles.Size = new System.Drawing.Size(328, 164);
            this.lvFiles.TabIndex = 20;
            this.lvFiles.UseCompatibleStateImageBehavior = false;
            this.lvFiles.View = System.Windows.Forms.View.Details;
            this.lvFiles.AfterLabelEdit += new System.Windows.Forms.LabelEditEventHandler(this.lvFiles_AfterLabelEdit);
            this.lvFiles.KeyUp += new System.Windows.Forms.KeyEventHandler(this.lvFiles_KeyUp);
            this.lvFiles.BeforeLabelEdit += new System.Windows.Forms.LabelEditEventHandler(this.lvFiles_BeforeLabelEdit);
            // 
            // columnHeader1
            // 
            this.columnHeader1.Text = "Filename";
            this.columnHeader1.Width = 250;
            // 
            // columnHeader2
            // 
            this.columnHeader2.Text = "Size";
            // 
            // mnuRecordings
            // 
            this.mnuRecordings.Items.AddRange(new System.Windows.Forms.ToolStripItem[] {
            this.mnuItemRename,
            this.mnuOpen,
            this.toolStripSeparator1,
            this.mnuItemDelete});
            this.mnuRecordings.Name = "mnuRecordings";
            this.mnuRecordings.Size = new System.Drawing.Size(125, 76);
            // 
            // mnuItemRename
            // 
            this.mnuItemRename.Name = "mnuItemRename";
            this.mnuItemRename.Size = new System.Drawing.Size(124, 22);
            this.mnuItemRename.Text = "Rename";
            this.mnuItemRename.ToolTipText = "Rename file";
            this.mnuItemRename.Click += new System.EventHandler(this.mnuItemRename_Click);
            // 
            // mnuItemDelete
            // 
            this.mnuItemDelete.Name = "mnuItemDelete";
            this.mnuItemDelete.Size = new System.Drawing.Size(124, 22);
            this.mnuItemDelete.Text = "Delete";
            this.mnuItemDelete.ToolTipText = "Delete file";
            this.mnuItemDelete.Click += new System.EventHandler(this.mnuItemDelete_Click);
            // 
            // mnuOpen
            // 
            this.mnuOpen.Name = "mnuOpen";
            this.mnuOpen.Size = new System.Drawing.Size(124, 22);
            this.mnuOpen.Text = "Open";
            this.mnuOpen.ToolTipText = "Open with default application";
            this.mnuOpen.Click += new System.EventHandler(this.mnuOpen_Click);
            // 
            // toolStripSeparator1
            // 
            this.toolStripSeparator1.Name = "toolStripSeparator1";
            this.toolStripSeparator1.Size = new System.Drawing.Size(121, 6);
            // 
            // buttPlay
            // 
            this.buttPlay.BackColor = System.Drawing.SystemColors.Control;
            this.buttPlay.ForeColor = System.Drawing.Color.Black;
            this.buttPlay.Image = Webradio2.Properties.Resources.gtk_media_play_ltr;
            this.buttPlay.ImageAlign = System.Drawing.ContentAlignment.TopLeft;
            this.buttPlay.Location = new System.Drawing.Point(0, 3);
            this.buttPlay.Name = "buttPlay";
            this.buttPlay.Size = new System.Drawing.Size(30, 30);
            this.buttPlay.TabIndex = 17;
            this.buttPlay.TextImageRelation = System.Windows.Forms.TextImageRelation.ImageAboveText;
            this.buttPlay.UseVisualStyleBackColor = false;
            this.buttPlay.Click += new System.EventHandler(this.buttPlay_Click);
            // 
            // buttStop
            // 
            this.buttStop.BackColor = System.Drawing.SystemColors.Control;
            this.buttStop.ForeColor = System.Drawing.Color.Black;
            this.buttStop.Image = Webradio2.Properties.Resources.media_playback_stop;
            this.buttStop.ImageAlign = System.Drawing.ContentAlignment.TopLeft;
            this.buttStop.Location = new System.Drawing.Point(62, 3);
            this.buttStop.Name = "buttStop";
            this.buttStop.Size = new System.Drawing.Size(30, 30);
            this.buttStop.TabIndex = 19;
            this.buttStop.UseVisualStyleBackColor = true;
            this.buttStop.Click += new System.EventHandler(this.buttStop_Click);
            // 
            // buttPause
            // 
            this.buttPause.BackColor = System.Drawing.SystemColors.Control;
            this.buttPause.ForeColor = System.Drawing.Color.Black;
            this.buttPause.Image = Webradio2.Properties.Resources.player_pause;
            this.buttPause.ImageAlign = System.Drawing.ContentAlignment.TopLeft;
            this.buttPause.Location = new System.Drawing.Point(31, 3);
            this.buttPause.Name = "buttPause";
            this.buttPause.Size = new System.Drawing.Size(30, 30);
            this.buttPause.TabIndex = 18;
            this.buttPause.UseVisualStyleBackColor = true;
            this.buttPause.Click += new System.EventHandler(this.buttPause_Click);
            // 
            // Recordings
            // 
            this.AutoScaleDimensions = new System.Drawing.SizeF(6F, 13F);
            this.AutoScaleMode = System.Windows.Forms.AutoScaleMode.Font;
            this.ClientSize = new System.Drawing.Size(352, 220);
            this.Controls.Add(this.lvFiles);
            this.Controls.Add(this.pnlPlaybackControls);
            this.Icon = ((System.Drawing.Icon)(resources.GetObject("$this.Icon")));
            this.Name = "Recordings";
            this.StartPosition = System.Windows.Forms.FormStartPosition.CenterParent;
            this.Text = "My Recordings";
            this.Load += new System.EventHandler(this.Recordings_Load);
            this.FormClosing += new System.Windows.Forms.FormClosingEventHandler(this.Recordings_FormClosing);
            this.pnlPlaybackControls.ResumeLayout(false);
            this.mnuRecordings.ResumeLayout(false);
            this.ResumeLayout(false);

		}
		#endregion

	}
}
