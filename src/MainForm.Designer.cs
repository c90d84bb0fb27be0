namespace Webradio2
{
  public partial class MainForm
  {
    /// <summary>
    /// Required designer variable.
    /// </summary>
    private System.ComponentModel.IContainer components = null;

    /// <summary>
    /// Clean up any resources being used.
    /// </summary>
    /// <param name="disposing">true if managed resources should be disposed; otherwise, false.</param>
    protected override void Dispose(bool disposing)
    {
      if (disposing && (components != null))
      {
        components.Dispose();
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
      this.components = new System.ComponentModel.Container();
      System.ComponentModel.ComponentResourceManager resources = new System.ComponentModel.ComponentResourceManager(typeof(Webradio2.MainForm));
      this.updateTimer = new System.Windows.Forms.Timer(this.components);
      this.toolTip1 = new System.Windows.Forms.ToolTip(this.components);
      this.cbSplitRecording = new System.Windows.Forms.CheckBox();
      this.buttStartRecord = new System.Windows.Forms.Button();
      this.buttStopRecord = new System.Windows.Forms.Button();
      this.lblEncoder = new System.Windows.Forms.Label();
      this.mainMenu = new System.Windows.Forms.MenuStrip();
      this.fileToolStripMenuItem = new System.Windows.Forms.ToolStripMenuItem();
      this.mnuOpenURL = new System.Windows.Forms.ToolStripMenuItem();
      this.mnuView = new System.Windows.Forms.ToolStripMenuItem();
      this.mnuEqualizer = new System.Windows.Forms.ToolStripMenuItem();
      this.mnuMyRecordings = new System.Windows.Forms.ToolStripMenuItem();
      this.mnuPreset = new System.Windows.Forms.ToolStripMenuItem();
      this.testToolStripMenuItem = new System.Windows.Forms.ToolStripMenuItem();
      this.test1ToolStripMenuItem = new System.Windows.Forms.ToolStripMenuItem();
      this.mnuFavorites = new System.Windows.Forms.ToolStripMenuItem();
      this.mnuSettings = new System.Windows.Forms.ToolStripMenuItem();
      this.addCurrentStationToolStripMenuItem = new System.Windows.Forms.ToolStripMenuItem();
      this.toolStripSeparator2 = new System.Windows.Forms.ToolStripSeparator();
      this.mnuPresetButtons = new System.Windows.Forms.ToolStripMenuItem();
      this.mnuCreateAListOfPresets = new System.Windows.Forms.ToolStripMenuItem();
      this.toolStripSeparator3 = new System.Windows.Forms.ToolStripSeparator();
      this.mnuProxy = new System.Windows.Forms.ToolStripMenuItem();
      this.toolStripSeparator5 = new System.Windows.Forms.ToolStripSeparator();
      this.mnuRecording = new System.Windows.Forms.ToolStripMenuItem();
      this.mnuOpenRecordingFolder = new System.Windows.Forms.ToolStripMenuItem();
      this.toolStripSeparator4 = new System.Windows.Forms.ToolStripSeparator();
      this.mnuMSN = new System.Windows.Forms.ToolStripMenuItem();
      this.helpToolStripMenuItem = new System.Windows.Forms.ToolStripMenuItem();
      this.groupBox1 = new System.Windows.Forms.GroupBox();
      this.notifyIcon1 = new System.Windows.Forms.NotifyIcon(this.components);
      this.notifyMenu = new System.Windows.Forms.ContextMenuStrip(this.components);
      this.toggleMuteToolStripMenuItem = new System.Windows.Forms.ToolStripMenuItem();
      this.toolStripSeparator1 = new System.Windows.Forms.ToolStripSeparator();
      this.restoreToolStripMenuItem = new System.Windows.Forms.ToolStripMenuItem();
      this.closeToolStripMenuItem = new System.Windows.Forms.ToolStripMenuItem();
      this.lblPlaylistPos = new System.Windows.Forms.ToolStripStatusLabel();
      this.statusStrip1 = new System.Windows.Forms.StatusStrip();
      this.lblUrl = new System.Windows.Forms.ToolStripStatusLabel();
      this.presetMenu = new System.Windows.Forms.ContextMenuStrip(this.components);
      this.presetmenuToolStripMenuItem = new System.Windows.Forms.ToolStripMenuItem();
      this.subitemToolStripMenuItem = new System.Windows.Forms.ToolStripMenuItem();
      this.pbVolume = new System.Windows.Forms.PictureBox();
      this.pbRecord = new System.Windows.Forms.PictureBox();
      this.buttNext = new System.Windows.Forms.Button();
      this.buttPrevious = new System.Windows.Forms.Button();
      this.buttStation3 = new System.Windows.Forms.Button();
      this.buttExtend = new System.Windows.Forms.Button();
      this.buttStopPlaying = new System.Windows.Forms.Button();
      this.mnuAbout = new System.Windows.Forms.ToolStripMenuItem();
      this.buttStation6 = new System.Windows.Forms.Button();
      this.pbVis = new System.Windows.Forms.PictureBox();
      this.buttStation5 = new System.Windows.Forms.Button();
      this.buttStation4 = new System.Windows.Forms.Button();
      this.buttStation2 = new System.Windows.Forms.Button();
      this.buttStation1 = new System.Windows.Forms.Button();
      this.pictureBox1 = new System.Windows.Forms.PictureBox();
      this.tbVolume = new Webradio2.Equalizer.EQSlider();
      this.mainMenu.SuspendLayout();
      this.groupBox1.SuspendLayout();
      this.notifyMenu.SuspendLayout();
      this.statusStrip1.SuspendLayout();
      this.presetMenu.SuspendLayout();
      ((System.ComponentModel.ISupportInitialize)(this.pbVolume)).BeginInit();
      ((System.ComponentModel.ISupportInitialize)(this.pbRecord)).BeginInit();
      ((System.ComponentModel.ISupportInitialize)(this.pbVis)).BeginInit();
      ((System.ComponentModel.ISupportInitialize)(this.pictureBox1)).BeginInit();
      this.SuspendLayout();
      // 
      // updateTimer
      // 
      this.updateTimer.Tick += new System.EventHandler(this.updateTimer_Tick);
      // 
      // cbSplitRecording
      // 
      this.cbSplitRecording.AutoSize = true;
      this.cbSplitRecording.Location = new System.Drawing.Point(9, 46);
      this.cbSplitRecording.Name = "cbSplitRecording";
      this.cbSplitRecording.Size = new System.Drawing.Size(125, 17);
      this.cbSplitRecording.TabIndex = 24;
      this.cbSplitRecording.Text = "Automatic streamsplit";
      this.toolTip1.SetToolTip(this.cbSplitRecording, "Split file when songtitle changes");
      this.cbSplitRecording.UseVisualStyleBackColor = true;
      // 
      // buttStartRecord
      // 
      this.buttStartRecord.BackColor = System.Drawing.SystemColors.Control;
      this.buttStartRecord.ForeColor = System.Drawing.Color.Black;
      this.buttStartRecord.Location = new System.Drawing.Point(36, 18);
      this.buttStartRecord.Name = "buttStartRecord";
      this.buttStartRecord.Size = new System.Drawing.Size(46, 21);
      this.buttStartRecord.TabIndex = 21;
      this.buttStartRecord.Text = "Start";
      this.toolTip1.SetToolTip(this.buttStartRecord, "Start recording");
      this.buttStartRecord.UseVisualStyleBackColor = true;
      this.buttStartRecord.Click += new System.EventHandler(this.buttStartRecord_Click);
      // 
      // buttStopRecord
      // 
      this.buttStopRecord.BackColor = System.Drawing.SystemColors.Control;
      this.buttStopRecord.ForeColor = System.Drawing.Color.Black;
      this.buttStopRecord.Location = new System.Drawing.Point(88, 18);
      this.buttStopRecord.Name = "buttStopRecord";
      this.buttStopRecord.Size = new System.Drawing.Size(46, 21);
      this.buttStopRecord.TabIndex = 22;
      this.buttStopRecord.Text = "Stop";
      this.toolTip1.SetToolTip(this.buttStopRecord, "Stop recording");
      this.buttStopRecord.UseVisualStyleBackColor = true;
      this.buttStopRecord.Click += new System.EventHandler(this.buttStopRecord_Click);
      // 
      // lblEncoder
      // 
      this.lblEncoder.AutoSize = true;
      this.lblEncoder.Location = new System.Drawing.Point(6, 70);
      this.lblEncoder.Name = "lblEncoder";
      this.lblEncoder.Size = new System.Drawing.Size(50, 13);
      this.lblEncoder.TabIndex = 25;
      this.lblEncoder.Text = "Encoder:";
      this.toolTip1.SetToolTip(this.lblEncoder, "This is the encoder you are using");
      // 
      // mainMenu
      // 
      this.mainMenu.Items.AddRange(new System.Windows.Forms.ToolStripItem[] {
            this.fileToolStripMenuItem,
            this.mnuView,
            this.mnuPreset,
            this.mnuFavorites,
            this.mnuSettings,
            this.helpToolStripMenuItem});
      this.mainMenu.Location = new System.Drawing.Point(0, 0);
      this.mainMenu.Name = "mainMenu";
      this.mainMenu.Size = new System.Drawing.Size(334, 24);
      this.mainMenu.TabIndex = 40;
      this.mainMenu.Text = "menuStrip1";
      // 
      // fileToolStripMenuItem
      // 
      this.fileToolStripMenuItem.DropDownItems.AddRange(new System.Windows.Forms.ToolStripItem[] {
            this.mnuOpenURL});
      this.fileToolStripMenuItem.Name = "fileToolStripMenuItem";
      this.fileToolStripMenuItem.Size = new System.Drawing.Size(35, 20);
      this.fileToolStripMenuItem.Text = "File";
      // 
      // mnuOpenURL
      // 
      this.mnuOpenURL.Name = "mnuOpenURL";
      this.mnuOpenURL.ShortcutKeys = ((System.Windows.Forms.Keys)((System.Windows.Forms.Keys.Control | System.Windows.Forms.Keys.O)));
      this.mnuOpenURL.Size = new System.Drawing.Size(173, 22);
      this.mnuOpenURL.Text = "Open URL";
      this.mnuOpenURL.ToolTipText = "Open an URL";
      this.mnuOpenURL.Click += new System.EventHandler(this.mnuOpenURL_Click);
      // 
      // mnuView
      // 
      this.mnuView.DropDownItems.AddRange(new System.Windows.Forms.ToolStripItem[] {
            this.mnuEqualizer,
            this.mnuMyRecordings});
      this.mnuView.Name = "mnuView";
      this.mnuView.Size = new System.Drawing.Size(41, 20);
      this.mnuView.Tag = "";
      this.mnuView.Text = "View";
      // 
      // mnuEqualizer
      // 
      this.mnuEqualizer.Name = "mnuEqualizer";
      this.mnuEqualizer.Size = new System.Drawing.Size(152, 22);
      this.mnuEqualizer.Text = "Equalizer";
      this.mnuEqualizer.ToolTipText = "Display equalizer";
      this.mnuEqualizer.Click += new System.EventHandler(this.mnuEqualizer_Click);
      // 
      // mnuMyRecordings
      // 
      this.mnuMyRecordings.Name = "mnuMyRecordings";
      this.mnuMyRecordings.Size = new System.Drawing.Size(152, 22);
      this.mnuMyRecordings.Text = "My recordings";
      this.mnuMyRecordings.ToolTipText = "Display your recordings";
      this.mnuMyRecordings.Click += new System.EventHandler(this.mnuMyRecordings_Click);
      // 
      // mnuPreset
      // 
      this.mnuPreset.DropDownItems.AddRange(new System.Windows.Forms.ToolStripItem[] {
            this.testToolStripMenuItem});
      this.mnuPreset.Name = "mnuPreset";
      this.mnuPreset.Size = new System.Drawing.Size(55, 20);
      this.mnuPreset.Text = "Presets";
      // 
      // testToolStripMenuItem
      // 
      this.testToolStripMenuItem.DropDownItems.AddRange(new System.Windows.Forms.ToolStripItem[] {
            this.test1ToolStripMenuItem});
      this.testToolStripMenuItem.Name = "testToolStripMenuItem";
      this.testToolStripMenuItem.Size = new System.Drawing.Size(106, 22);
      this.testToolStripMenuItem.Text = "Test";
      // 
      // test1ToolStripMenuItem
      // 
      this.test1ToolStripMenuItem.Name = "test1ToolStripMenuItem";
      this.test1ToolStripMenuItem.Size = new System.Drawing.Size(110, 22);
      this.test1ToolStripMenuItem.Text = "test1";
      this.test1ToolStripMenuItem.MouseUp += new System.Windows.Forms.MouseEventHandler(this.presetItem_MouseUp);
      // 
      // mnuFavorites
      // 
      this.mnuFavorites.Name = "mnuFavorites";
      this.mnuFavorites.Size = new System.Drawing.Size(64, 20);
      this.mnuFavorites.Text = "Favorites";
      // 
      // mnuSettings
      // 
      this.mnuSettings.DropDownItems.AddRange(new System.Windows.Forms.ToolStripItem[] {
            this.addCurrentStationToolStripMenuItem,
            this.toolStripSeparator2,
            this.mnuPresetButtons,
            this.mnuCreateAListOfPresets,
            this.toolStripSeparator3,
            this.mnuProxy,
            this.toolStripSeparator5,
            this.mnuRecording,
            this.mnuOpenRecordingFolder,
            this.toolStripSeparator4,
            this.mnuMSN});
      this.mnuSettings.Name = "mnuSettings";
      this.mnuSettings.Size = new System.Drawing.Size(58, 20);
      this.mnuSettings.Text = "Settings";
      // 
      // addCurrentStationToolStripMenuItem
      // 
      this.addCurrentStationToolStripMenuItem.Name = "addCurrentStationToolStripMenuItem";
      this.addCurrentStationToolStripMenuItem.Size = new System.Drawing.Size(316, 22);
      this.addCurrentStationToolStripMenuItem.Text = "Add current station to favorites";
      this.addCurrentStationToolStripMenuItem.ToolTipText = "Add the station currently playing to favorites";
      this.addCurrentStationToolStripMenuItem.Click += new System.EventHandler(this.AddCurrentFavorite_Click);
      // 
      // toolStripSeparator2
      // 
      this.toolStripSeparator2.Name = "toolStripSeparator2";
      this.toolStripSeparator2.Size = new System.Drawing.Size(313, 6);
      // 
      // mnuPresetButtons
      // 
      this.mnuPresetButtons.Name = "mnuPresetButtons";
      this.mnuPresetButtons.Size = new System.Drawing.Size(316, 22);
      this.mnuPresetButtons.Text = "Preset buttons";
      this.mnuPresetButtons.ToolTipText = "Manage the preset buttons";
      this.mnuPresetButtons.Click += new System.EventHandler(this.mnuPresetButtons_Click);
      // 
      // mnuCreateAListOfPresets
      // 
      this.mnuCreateAListOfPresets.Name = "mnuCreateAListOfPresets";
      this.mnuCreateAListOfPresets.Size = new System.Drawing.Size(316, 22);
      this.mnuCreateAListOfPresets.Text = "Create a list of presets";
      this.mnuCreateAListOfPresets.ToolTipText = "Create your own preset list";
      this.mnuCreateAListOfPresets.Click += new System.EventHandler(this.mnuCreateAListOfPresets_Click);
      // 
      // toolStripSeparator3
      // 
      this.toolStripSeparator3.Name = "toolStripSeparator3";
      this.toolStripSeparator3.Size = new System.Drawing.Size(313, 6);
      // 
      // mnuProxy
      // 
      this.mnuProxy.Name = "mnuProxy";
      this.mnuProxy.Size = new System.Drawing.Size(316, 22);
      this.mnuProxy.Text = "Proxy";
      this.mnuProxy.Click += new System.EventHandler(this.mnuProxy_Click);
      // 
      // toolStripSeparator5
      // 
      this.toolStripSeparator5.Name = "toolStripSeparator5";
      this.toolStripSeparator5.Size = new System.Drawing.Size(313, 6); 
      // 
      // mnuRecording
      // 
      this.mnuRecording.Name = "mnuRecording";
      this.mnuRecording.Size = new System.Drawing.Size(316, 22);
      this.mnuRecording.Text = "Recording";
      this.mnuRecording.ToolTipText = "Record settings";
      this.mnuRecording.Click += new System.EventHandler(this.mnuRecording_Click);
      // 
      // mnuOpenRecordingFolder
      // 
      this.mnuOpenRecordingFolder.Name = "mnuOpenRecordingFolder";
      this.mnuOpenRecordingFolder.Size = new System.Drawing.Size(316, 22);
      this.mnuOpenRecordingFolder.Text = "Open recording folder";
      this.mnuOpenRecordingFolder.Click += new System.EventHandler(this.mnuOpenRecordingFolder_Click);
      // 
      // toolStripSeparator4
      // 
      this.toolStripSeparator4.Name = "toolStripSeparator4";
      this.toolStripSeparator4.Size = new System.Drawing.Size(313, 6);
      // 
      // mnuMSN
      // 
      this.mnuMSN.CheckOnClick = true;
      this.mnuMSN.Name = "mnuMSN";
      this.mnuMSN.Size = new System.Drawing.Size(316, 22);
      this.mnuMSN.Text = "Display \"What I\'m listening to\" in Live Messenger";
      this.mnuMSN.ToolTipText = "You have to activate this in Live Messenger";
      // 
      // helpToolStripMenuItem
      // 
      this.helpToolStripMenuItem.DropDownItems.AddRange(new System.Windows.Forms.ToolStripItem[] {
            this.mnuAbout});
      this.helpToolStripMenuItem.Name = "helpToolStripMenuItem";
      this.helpToolStripMenuItem.Size = new System.Drawing.Size(40, 20);
      this.helpToolStripMenuItem.Text = "Help";
      // 
      // groupBox1
      // 
      this.groupBox1.Controls.Add(this.lblEncoder);
      this.groupBox1.Controls.Add(this.cbSplitRecording);
      this.groupBox1.Controls.Add(this.pbRecord);
      this.groupBox1.Controls.Add(this.buttStartRecord);
      this.groupBox1.Controls.Add(this.buttStopRecord);
      this.groupBox1.Location = new System.Drawing.Point(344, 27);
      this.groupBox1.Name = "groupBox1";
      this.groupBox1.Size = new System.Drawing.Size(145, 97);
      this.groupBox1.TabIndex = 42;
      this.groupBox1.TabStop = false;
      this.groupBox1.Text = "Record stream";
      // 
      // notifyIcon1
      // 
      this.notifyIcon1.ContextMenuStrip = this.notifyMenu;
      this.notifyIcon1.Icon = ((System.Drawing.Icon)(resources.GetObject("notifyIcon1.Icon")));
      this.notifyIcon1.Text = "notifyIcon1";
      this.notifyIcon1.DoubleClick += new System.EventHandler(this.notifyIcon1_DoubleClick);
      this.notifyIcon1.MouseUp += new System.Windows.Forms.MouseEventHandler(this.notifyIcon1_MouseUp);
      // 
      // notifyMenu
      // 
      this.notifyMenu.Items.AddRange(new System.Windows.Forms.ToolStripItem[] {
            this.toggleMuteToolStripMenuItem,
            this.toolStripSeparator1,
            this.restoreToolStripMenuItem,
            this.closeToolStripMenuItem});
      this.notifyMenu.Name = "notifyMenu";
      this.notifyMenu.Size = new System.Drawing.Size(145, 76);
      // 
      // toggleMuteToolStripMenuItem
      // 
      this.toggleMuteToolStripMenuItem.Name = "toggleMuteToolStripMenuItem";
      this.toggleMuteToolStripMenuItem.Size = new System.Drawing.Size(144, 22);
      this.toggleMuteToolStripMenuItem.Text = "Toggle mute";
      this.toggleMuteToolStripMenuItem.Click += new System.EventHandler(this.toggleMuteToolStripMenuItem_Click);
      // 
      // toolStripSeparator1
      // 
      this.toolStripSeparator1.Name = "toolStripSeparator1";
      this.toolStripSeparator1.Size = new System.Drawing.Size(141, 6);
      // 
      // restoreToolStripMenuItem
      // 
      this.restoreToolStripMenuItem.Name = "restoreToolStripMenuItem";
      this.restoreToolStripMenuItem.Size = new System.Drawing.Size(144, 22);
      this.restoreToolStripMenuItem.Text = "Restore";
      this.restoreToolStripMenuItem.Click += new System.EventHandler(this.restoreToolStripMenuItem_Click);
      // 
      // closeToolStripMenuItem
      // 
      this.closeToolStripMenuItem.Name = "closeToolStripMenuItem";
      this.closeToolStripMenuItem.Size = new System.Drawing.Size(144, 22);
      this.closeToolStripMenuItem.Text = "Close";
      this.closeToolStripMenuItem.Click += new System.EventHandler(this.closeToolStripMenuItem_Click);
      // 
      // lblPlaylistPos
      // 
      this.lblPlaylistPos.BorderStyle = System.Windows.Forms.Border3DStyle.Sunken;
      this.lblPlaylistPos.Name = "lblPlaylistPos";
      this.lblPlaylistPos.Size = new System.Drawing.Size(0, 17);
      // 
      // statusStrip1
      // 
      this.statusStrip1.Items.AddRange(new System.Windows.Forms.ToolStripItem[] {
            this.lblPlaylistPos,
            this.lblUrl});
      this.statusStrip1.Location = new System.Drawing.Point(0, 145);
      this.statusStrip1.Name = "statusStrip1";
      this.statusStrip1.Size = new System.Drawing.Size(334, 22);
      this.statusStrip1.SizingGrip = false;
      this.statusStrip1.TabIndex = 46;
      this.statusStrip1.Text = "statusStrip1";
      // 
      // lblUrl
      // 
      this.lblUrl.Name = "lblUrl";
      this.lblUrl.Size = new System.Drawing.Size(0, 17);
      // 
      // presetMenu
      // 
      this.presetMenu.Items.AddRange(new System.Windows.Forms.ToolStripItem[] {
            this.presetmenuToolStripMenuItem});
      this.presetMenu.Name = "presetMenu";
      this.presetMenu.Size = new System.Drawing.Size(143, 26);
      // 
      // presetmenuToolStripMenuItem
      // 
      this.presetmenuToolStripMenuItem.DropDownItems.AddRange(new System.Windows.Forms.ToolStripItem[] {
            this.subitemToolStripMenuItem});
      this.presetmenuToolStripMenuItem.Name = "presetmenuToolStripMenuItem";
      this.presetmenuToolStripMenuItem.Size = new System.Drawing.Size(142, 22);
      this.presetmenuToolStripMenuItem.Text = "Presetmenu";
      // 
      // subitemToolStripMenuItem
      // 
      this.subitemToolStripMenuItem.Name = "subitemToolStripMenuItem";
      this.subitemToolStripMenuItem.Size = new System.Drawing.Size(122, 22);
      this.subitemToolStripMenuItem.Text = "subitem";
      // 
      // pbVolume
      // 
      this.pbVolume.Image = global::Webradio2.Properties.Resources.audio_volume_medium;
      this.pbVolume.Location = new System.Drawing.Point(300, 27);
      this.pbVolume.Name = "pbVolume";
      this.pbVolume.Size = new System.Drawing.Size(22, 22);
      this.pbVolume.TabIndex = 38;
      this.pbVolume.TabStop = false;
      this.toolTip1.SetToolTip(this.pbVolume, "Mute/Unmute sound");
      this.pbVolume.Click += new System.EventHandler(this.pbVolume_Click);
      // 
      // pbRecord
      // 
      this.pbRecord.Image = global::Webradio2.Properties.Resources.player_record_off;
      this.pbRecord.Location = new System.Drawing.Point(3, 18);
      this.pbRecord.Name = "pbRecord";
      this.pbRecord.Size = new System.Drawing.Size(24, 22);
      this.pbRecord.TabIndex = 23;
      this.pbRecord.TabStop = false;
      this.toolTip1.SetToolTip(this.pbRecord, "Status of recording\r\nRed if you are recording");
      // 
      // buttNext
      // 
      this.buttNext.BackColor = System.Drawing.SystemColors.Control;
      this.buttNext.ForeColor = System.Drawing.Color.Black;
      this.buttNext.Image = Webradio2.Properties.Resources.forward;
      this.buttNext.Location = new System.Drawing.Point(260, 116);
      this.buttNext.Name = "buttNext";
      this.buttNext.Size = new System.Drawing.Size(25, 25);
      this.buttNext.TabIndex = 45;
      this.toolTip1.SetToolTip(this.buttNext, "Go to next stream in this stations playlist");
      this.buttNext.UseVisualStyleBackColor = true;
      this.buttNext.Click += new System.EventHandler(this.buttNext_Click);
      // 
      // buttPrevious
      // 
      this.buttPrevious.BackColor = System.Drawing.SystemColors.Control;
      this.buttPrevious.ForeColor = System.Drawing.Color.Black;
      this.buttPrevious.Image = Webradio2.Properties.Resources.back;
      this.buttPrevious.Location = new System.Drawing.Point(198, 116);
      this.buttPrevious.Name = "buttPrevious";
      this.buttPrevious.Size = new System.Drawing.Size(25, 25);
      this.buttPrevious.TabIndex = 44;
      this.toolTip1.SetToolTip(this.buttPrevious, "Go to previous stream in this stations playlist");
      this.buttPrevious.UseVisualStyleBackColor = true;
      this.buttPrevious.Click += new System.EventHandler(this.buttPrevious_Click);
      // 
      // buttStation3
      // 
      this.buttStation3.BackColor = System.Drawing.SystemColors.Control;
      this.buttStation3.ForeColor = System.Drawing.Color.Black;
      this.buttStation3.Image = Webradio2.Properties.Resources.glass_numbers_3;
      this.buttStation3.ImageAlign = System.Drawing.ContentAlignment.TopLeft;
      this.buttStation3.Location = new System.Drawing.Point(74, 116);
      this.buttStation3.Name = "buttStation3";
      this.buttStation3.Size = new System.Drawing.Size(25, 25);
      this.buttStation3.TabIndex = 16;
      this.buttStation3.UseVisualStyleBackColor = true;
      this.buttStation3.Click += new System.EventHandler(this.buttStation_Click);
      // 
      // buttExtend
      // 
      this.buttExtend.BackColor = System.Drawing.SystemColors.Control;
      this.buttExtend.ForeColor = System.Drawing.Color.Black;
      this.buttExtend.Image = Webradio2.Properties.Resources.go_last;
      this.buttExtend.Location = new System.Drawing.Point(297, 116);
      this.buttExtend.Name = "buttExtend";
      this.buttExtend.Size = new System.Drawing.Size(25, 25);
      this.buttExtend.TabIndex = 41;
      this.toolTip1.SetToolTip(this.buttExtend, "Open record panel");
      this.buttExtend.UseVisualStyleBackColor = true;
      this.buttExtend.Click += new System.EventHandler(this.buttExtend_Click);
      // 
      // buttStopPlaying
      // 
      this.buttStopPlaying.BackColor = System.Drawing.SystemColors.Control;
      this.buttStopPlaying.ForeColor = System.Drawing.Color.Black;
      this.buttStopPlaying.Image = Webradio2.Properties.Resources.gtk_stop;
      this.buttStopPlaying.ImageAlign = System.Drawing.ContentAlignment.TopLeft;
      this.buttStopPlaying.Location = new System.Drawing.Point(229, 116);
      this.buttStopPlaying.Name = "buttStopPlaying";
      this.buttStopPlaying.Size = new System.Drawing.Size(25, 25);
      this.buttStopPlaying.TabIndex = 43;
      this.toolTip1.SetToolTip(this.buttStopPlaying, "Stop playing");
      this.buttStopPlaying.UseVisualStyleBackColor = true;
      this.buttStopPlaying.Click += new System.EventHandler(this.buttStopPlaying_Click);
      // 
      // mnuAbout
      // 
      this.mnuAbout.Image = Webradio2.Properties.Resources.dialog_information;
      this.mnuAbout.Name = "mnuAbout";
      this.mnuAbout.Size = new System.Drawing.Size(114, 22);
      this.mnuAbout.Text = "About";
      this.mnuAbout.ToolTipText = "About TinyWebRadio";
      this.mnuAbout.Click += new System.EventHandler(this.mnuAbout_Click);
      // 
      // buttStation6
      // 
      this.buttStation6.BackColor = System.Drawing.SystemColors.Control;
      this.buttStation6.ForeColor = System.Drawing.Color.Black;
      this.buttStation6.Image = Webradio2.Properties.Resources.glass_numbers_6;
      this.buttStation6.ImageAlign = System.Drawing.ContentAlignment.TopLeft;
      this.buttStation6.Location = new System.Drawing.Point(167, 116);
      this.buttStation6.Name = "buttStation6";
      this.buttStation6.Size = new System.Drawing.Size(25, 25);
      this.buttStation6.TabIndex = 19;
      this.buttStation6.UseVisualStyleBackColor = true;
      this.buttStation6.Click += new System.EventHandler(this.buttStation_Click);
      // 
      // pbVis
      // 
      this.pbVis.BackColor = System.Drawing.Color.Black;
      this.pbVis.Location = new System.Drawing.Point(19, 33);
      this.pbVis.Name = "pbVis";
      this.pbVis.Size = new System.Drawing.Size(258, 77);
      this.pbVis.TabIndex = 32;
      this.pbVis.TabStop = false;
      // 
      // buttStation5
      // 
      this.buttStation5.BackColor = System.Drawing.SystemColors.Control;
      this.buttStation5.ForeColor = System.Drawing.Color.Black;
      this.buttStation5.Image = Webradio2.Properties.Resources.glass_numbers_5;
      this.buttStation5.ImageAlign = System.Drawing.ContentAlignment.TopLeft;
      this.buttStation5.Location = new System.Drawing.Point(136, 116);
      this.buttStation5.Name = "buttStation5";
      this.buttStation5.Size = new System.Drawing.Size(25, 25);
      this.buttStation5.TabIndex = 18;
      this.buttStation5.UseVisualStyleBackColor = true;
      this.buttStation5.Click += new System.EventHandler(this.buttStation_Click);
      // 
      // buttStation4
      // 
      this.buttStation4.BackColor = System.Drawing.SystemColors.Control;
      this.buttStation4.ForeColor = System.Drawing.Color.Black;
      this.buttStation4.Image = Webradio2.Properties.Resources.glass_numbers_4;
      this.buttStation4.ImageAlign = System.Drawing.ContentAlignment.TopLeft;
      this.buttStation4.Location = new System.Drawing.Point(105, 116);
      this.buttStation4.Name = "buttStation4";
      this.buttStation4.Size = new System.Drawing.Size(25, 25);
      this.buttStation4.TabIndex = 17;
      this.buttStation4.UseVisualStyleBackColor = true;
      this.buttStation4.Click += new System.EventHandler(this.buttStation_Click);
      // 
      // buttStation2
      // 
      this.buttStation2.BackColor = System.Drawing.SystemColors.Control;
      this.buttStation2.ForeColor = System.Drawing.Color.Black;
      this.buttStation2.Image = Webradio2.Properties.Resources.glass_numbers_2;
      this.buttStation2.ImageAlign = System.Drawing.ContentAlignment.TopLeft;
      this.buttStation2.Location = new System.Drawing.Point(43, 116);
      this.buttStation2.Name = "buttStation2";
      this.buttStation2.Size = new System.Drawing.Size(25, 25);
      this.buttStation2.TabIndex = 15;
      this.buttStation2.UseVisualStyleBackColor = true;
      this.buttStation2.Click += new System.EventHandler(this.buttStation_Click);
      // 
      // buttStation1
      // 
      this.buttStation1.BackColor = System.Drawing.SystemColors.Control;
      this.buttStation1.ForeColor = System.Drawing.Color.Black;
      this.buttStation1.Image = Webradio2.Properties.Resources.glass_numbers_1;
      this.buttStation1.ImageAlign = System.Drawing.ContentAlignment.TopLeft;
      this.buttStation1.Location = new System.Drawing.Point(12, 116);
      this.buttStation1.Name = "buttStation1";
      this.buttStation1.Size = new System.Drawing.Size(25, 25);
      this.buttStation1.TabIndex = 14;
      this.buttStation1.TextImageRelation = System.Windows.Forms.TextImageRelation.ImageAboveText;
      this.buttStation1.UseVisualStyleBackColor = false;
      this.buttStation1.Click += new System.EventHandler(this.buttStation_Click);
      // 
      // pictureBox1
      // 
      this.pictureBox1.BackColor = System.Drawing.Color.Black;
      this.pictureBox1.Image = global::Webradio2.Properties.Resources.back1;
      this.pictureBox1.Location = new System.Drawing.Point(10, 25);
      this.pictureBox1.Name = "pictureBox1";
      this.pictureBox1.Size = new System.Drawing.Size(278, 88);
      this.pictureBox1.TabIndex = 47;
      this.pictureBox1.TabStop = false;
      // 
      // tbVolume
      // 
      this.tbVolume.BarWidth = 8;
      this.tbVolume.Location = new System.Drawing.Point(299, 51);
      this.tbVolume.Name = "tbVolume";
      this.tbVolume.ShowProgress = false;
      this.tbVolume.Size = new System.Drawing.Size(20, 59);
      this.tbVolume.TabIndex = 39;
      this.tbVolume.ValueChanged += new System.EventHandler(this.tbVolume_ValueChanged);
      // 
      // MainForm
      // 
      this.AutoScaleDimensions = new System.Drawing.SizeF(6F, 13F);
      this.AutoScaleMode = System.Windows.Forms.AutoScaleMode.Font;
      this.ClientSize = new System.Drawing.Size(334, 167);
      this.Controls.Add(this.statusStrip1);
      this.Controls.Add(this.pbVolume);
      this.Controls.Add(this.groupBox1);
      this.Controls.Add(this.buttNext);
      this.Controls.Add(this.buttPrevious);
      this.Controls.Add(this.tbVolume);
      this.Controls.Add(this.buttStation3);
      this.Controls.Add(this.buttExtend);
      this.Controls.Add(this.buttStopPlaying);
      this.Controls.Add(this.mainMenu);
      this.Controls.Add(this.buttStation6);
      this.Controls.Add(this.pbVis);
      this.Controls.Add(this.buttStation5);
      this.Controls.Add(this.buttStation4);
      this.Controls.Add(this.buttStation2);
      this.Controls.Add(this.buttStation1);
      this.Controls.Add(this.pictureBox1);
      this.FormBorderStyle = System.Windows.Forms.FormBorderStyle.FixedDialog;
      this.Icon = ((System.Drawing.Icon)(resources.GetObject("$this.Icon")));
      this.MainMenuStrip = this.mainMenu;
      this.MaximizeBox = false;
      this.Name = "MainForm";
      this.StartPosition = System.Windows.Forms.FormStartPosition.CenterScreen;
      this.Text = "Form1";
      this.Load += new System.EventHandler(this.MainForm_Load);
      this.FormClosing += new System.Windows.Forms.FormClosingEventHandler(this.MainForm_FormClosing);
      this.Resize += new System.EventHandler(this.MainForm_Resize);
      this.mainMenu.ResumeLayout(false);
      this.mainMenu.PerformLayout();
      this.groupBox1.ResumeLayout(false);
      this.groupBox1.PerformLayout();
      this.notifyMenu.ResumeLayout(false);
      this.statusStrip1.ResumeLayout(false);
      this.statusStrip1.PerformLayout();
      this.presetMenu.ResumeLayout(false);
      ((System.ComponentModel.ISupportInitialize)(this.pbVolume)).EndInit();
      ((System.ComponentModel.ISupportInitialize)(this.pbRecord)).EndInit();
      ((System.ComponentModel.ISupportInitialize)(this.pbVis)).EndInit();
      ((System.ComponentModel.ISupportInitialize)(this.pictureBox1)).EndInit();
      this.ResumeLayout(false);
      this.PerformLayout();

    }

    #endregion

    private System.Windows.Forms.Timer updateTimer;
    private System.Windows.Forms.Button buttStation6;
    private System.Windows.Forms.Button buttStation5;
    private System.Windows.Forms.Button buttStation4;
    private System.Windows.Forms.Button buttStation3;
    private System.Windows.Forms.Button buttStation2;
    private System.Windows.Forms.Button buttStation1;
    private System.Windows.Forms.PictureBox pbVis;
    private System.Windows.Forms.PictureBox pbVolume;
    private Webradio2.Equalizer.EQSlider tbVolume;
    private System.Windows.Forms.ToolTip toolTip1;
    private System.Windows.Forms.MenuStrip mainMenu;
    private System.Windows.Forms.ToolStripMenuItem mnuPreset;
    private System.Windows.Forms.ToolStripMenuItem testToolStripMenuItem;
    private System.Windows.Forms.ToolStripMenuItem test1ToolStripMenuItem;
    private System.Windows.Forms.ToolStripMenuItem mnuSettings;
    private System.Windows.Forms.ToolStripMenuItem mnuPresetButtons;
    private System.Windows.Forms.Button buttExtend;
    private System.Windows.Forms.GroupBox groupBox1;
    private System.Windows.Forms.CheckBox cbSplitRecording;
    private System.Windows.Forms.PictureBox pbRecord;
    private System.Windows.Forms.Button buttStartRecord;
    private System.Windows.Forms.Button buttStopRecord;
    private System.Windows.Forms.Button buttStopPlaying;
    private System.Windows.Forms.ToolStripMenuItem mnuRecording;
    private System.Windows.Forms.ToolStripMenuItem mnuMSN;
    private System.Windows.Forms.NotifyIcon notifyIcon1;
    private System.Windows.Forms.ContextMenuStrip notifyMenu;
    private System.Windows.Forms.ToolStripMenuItem toggleMuteToolStripMenuItem;
    private System.Windows.Forms.ToolStripSeparator toolStripSeparator1;
    private System.Windows.Forms.ToolStripMenuItem restoreToolStripMenuItem;
    private System.Windows.Forms.ToolStripMenuItem closeToolStripMenuItem;
    private System.Windows.Forms.ToolStripMenuItem helpToolStripMenuItem;
    private System.Windows.Forms.ToolStripMenuItem mnuAbout;
    private System.Windows.Forms.ToolStripMenuItem fileToolStripMenuItem;
    private System.Windows.Forms.ToolStripMenuItem mnuOpenURL;
    private System.Windows.Forms.ToolStripMenuItem mnuEqualizer;
    private System.Windows.Forms.Button buttPrevious;
    private System.Windows.Forms.Button buttNext;
    private System.Windows.Forms.ToolStripStatusLabel lblPlaylistPos;
    private System.Windows.Forms.StatusStrip statusStrip1;
    private System.Windows.Forms.ToolStripStatusLabel lblUrl;
    private System.Windows.Forms.ContextMenuStrip presetMenu;
    private System.Windows.Forms.ToolStripMenuItem presetmenuToolStripMenuItem;
    private System.Windows.Forms.ToolStripMenuItem subitemToolStripMenuItem;
    private System.Windows.Forms.ToolStripMenuItem mnuFavorites;
    private System.Windows.Forms.ToolStripMenuItem mnuCreateAListOfPresets;
    private System.Windows.Forms.ToolStripMenuItem addCurrentStationToolStripMenuItem;
    private System.Windows.Forms.Label lblEncoder;
    private System.Windows.Forms.ToolStripMenuItem mnuView;
    private System.Windows.Forms.ToolStripMenuItem mnuMyRecordings;
    private System.Windows.Forms.ToolStripSeparator toolStripSeparator3;
    private System.Windows.Forms.ToolStripSeparator toolStripSeparator4;
    private System.Windows.Forms.ToolStripMenuItem mnuOpenRecordingFolder;
    private System.Windows.Forms.PictureBox pictureBox1;
    private System.Windows.Forms.ToolStripMenuItem mnuProxy;
    private System.Windows.Forms.ToolStripSeparator toolStripSeparator2;
    private System.Windows.Forms.ToolStripSeparator toolStripSeparator5;
  }
}
