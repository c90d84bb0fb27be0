/*
 * Runs the main window of a stream radio player, tying the designer's controls to a RadioBass
 * player, a Record recorder, an equalizer form and two station menus. Every station change runs on
 * one worker thread held in loadThread, and each new request aborts the one before it. A timer
 * redraws the spectrum and the status line on each tick, moves a finished playlist entry on, and
 * splits recordings when asked. The presets menu is built from gzipped XML and the favorites menu
 * from FavoriteIO; a right-clicked item is kept in tsmi for the shared context-menu handlers.
 * Settings are read in the constructor and saved on close.
 */
using System;
using System.Drawing;
using System.Collections.Generic;
using System.ComponentModel;
using System.Diagnostics;
using System.Drawing.Imaging;
using System.Windows.Forms;
using System.Threading;
using System.Xml;
using System.IO;
using System.Reflection;
using System.IO.Compression;
using Webradio2.Equalizer;
using Webradio2.Properties;
using Blue.Windows;

namespace Webradio2
{
  public partial class MainForm : Form
  {
    /// <summary>
    /// Created after InitializeComponent with StickOnMove and IsParent set.
    /// </summary>
    private readonly StickyWindow stickyWindow;
    private readonly Record record;
    /// <summary>
    /// Shown as the window title, the tray icon text, and the caption of message boxes and balloon
    /// tips.
    /// </summary>
    private readonly string appText = Application.ProductName + " v." + Application.ProductVersion;
    private readonly RadioBass radioBass = new RadioBass();
    private readonly SettingsIO settings = new SettingsIO();
    private readonly FormEQ frmEQ = new FormEQ();
    private readonly Image imgRecOn = Resources.player_record;
    private readonly Image imgRecOff = Resources.player_record_off;
    /// <summary>
    /// Counts three one-second ticks after start; see hideBassTimer_Tick.
    /// </summary>
    private readonly System.Windows.Forms.Timer hideBassTimer = new System.Windows.Forms.Timer();
    private int secondsPassed = 0;
    /// <summary>
    /// Widths differ by 166 pixels: the wide size shows the record group box at x=344, the narrow
    /// size hides it.
    /// </summary>
    private readonly Size formMaxSize = new Size(506, 199);
    private readonly Size formMinSize = new Size(340, 199);
    /// <summary>
    /// Two-line station and song text for the tray balloon, refreshed on each update tick while a
    /// stream exists.
    /// </summary>
    private string notifyText = string.Empty;
    /// <summary>
    /// The only worker that loads or switches streams; it is aborted before each replacement, so at
    /// most one load runs at a time.
    /// </summary>
    private Thread loadThread;

    /// <summary>
    /// Context menu for preset items: it adds the item in tsmi to the favorites.
    /// </summary>
    private readonly ContextMenu preMenu;
    /// <summary>
    /// Context menu for favorite items: it removes or edits the item in tsmi.
    /// </summary>
    private readonly ContextMenu favMenu;
    /// <summary>
    /// The last right-clicked preset or favorite item. It is set by the mouse handlers and read by
    /// the three context-menu handlers, which do nothing while it is null.
    /// </summary>
    private static ToolStripMenuItem tsmi;

    public MainForm()
    {
      // The menus are built before InitializeComponent because their items point at this form's
      // click handlers, not at any designer control.
      preMenu = new ContextMenu(new[] { new MenuItem("Add to favorites", favoriteItem_Click) });
      favMenu = new ContextMenu(new[] { new MenuItem("Remove", favoriteDeleteItem_Click), new MenuItem("Edit", favoriteEditItem_Click) });
      // Must come before Record and StickyWindow, which both receive this form, and before any
      // control access below.
      InitializeComponent();
      record = new Record(this);
      stickyWindow = new StickyWindow(this) {StickOnMove = true, IsParent = true};

      // Open URL stays disabled until hideBassTimer's third tick enables it.
      mnuOpenURL.Enabled = false;
      hideBassTimer.Interval = 1000;
      hideBassTimer.Tick += hideBassTimer_Tick;

      TopMost = true;
      // The player is initialised before the first SetVolume and before settings are read, since
      // those settings feed the equalizer and messenger properties below.
      radioBass.InitBass();
      hideBassTimer.Enabled = true;

      radioBass.InitAddons();
      // SetVolume returns the speaker icon matching the level; the tray menu's mute item reuses
      // the same image.
      pbVolume.Image = radioBass.SetVolume(tbVolume.Value);
      toggleMuteToolStripMenuItem.Image = pbVolume.Image;
      updateTimer.Enabled = true;

      // Runs after every control exists, because it writes through the public properties such as
      // MSNMenuItem and the EQ setters.
      settings.ReadSettings(this);

      // Kept disabled so the menu cannot be opened while GetPresets is still filling it.
      mnuPreset.Enabled = false;
      // GetPresets ends with an Invoke, which needs the window handle to exist. The worker hands
      // it to the UI thread: Mono binds a menu to the thread that builds it.
      CreateHandle();
      new Thread(() => Invoke(new ThreadStart(GetPresets))).Start();

      // Runs synchronously, unlike GetPresets, so favorites are in place before the form is first
      // shown.
      ReadFavorites();
    }

    private void MainForm_Load(object sender, EventArgs e)
    {
      // The limits are applied here as well as in buttExtend_Click; the form starts in the narrow
      // layout.
      this.MaximumSize = formMaxSize;
      this.MinimumSize = formMinSize;
      Size = formMinSize;

      Text = appText;
      notifyIcon1.Text = appText;

      // Done at load time and after the Stations dialog returns OK, so each numbered button's Tag
      // holds its Station.
      SetPresetButtons();
    }

    private void hideBassTimer_Tick(object sender, EventArgs e)
    {
      // With secondsPassed 0 and 1 the form is forced on top; on the third tick (value 2) it
      // releases TopMost, enables Open URL and stops the timer, roughly three seconds after start.
      if (secondsPassed < 2)
      {
        TopMost = true;
      }
      else
      {
        mnuOpenURL.Enabled = true;
        TopMost = false;
        hideBassTimer.Enabled = false;
      }

      secondsPassed++;
    }

    private void buttStation_Click(object sender, EventArgs e)
    {
      // A button without an assigned station has a null Tag and does nothing.
      object tag = ((Button) sender).Tag;

      if (tag != null)
      {
        var s = (Station) tag;

        var url = s.Url;
        // Abort ends a load still running, so a slow earlier station cannot replace the one just
        // chosen.
        if (loadThread != null)
          loadThread.Abort();

        loadThread = new Thread(LoadStation);
        loadThread.Start(url);
      }
    }

    private void updateTimer_Tick(object sender, EventArgs e)
    {
      // Each tick draws a new image; the one it replaces is disposed.
      Image shown = pbVis.Image;
      pbVis.Image = RadioVisuals.GetVisualImage(radioBass.GetStream, VisualStyle.SpectrumLine, pbVis.Size, radioBass.GetStreamPosition, radioBass.GetStationInfo);
      if (shown != null) shown.Dispose();
      
      // GetStream is -1 when no stream is loaded; the playlist, balloon, messenger and record
      // updates are then skipped.
      if (radioBass.GetStream != -1)
      {
        string artistSong = radioBass.GetStationInfo.Artist + " - " + radioBass.GetStationInfo.Title;
        lblPlaylistPos.Text = @"Playing stream " + radioBass.GetPlaylistPos + @" of " + radioBass.GetPlaylistLength;

        // A positive length means a finite entry, so reaching its end moves to the next playlist
        // entry; live streams report no length and never advance here.
        if (radioBass.GetStreamLength > 0)
        {
          if (radioBass.GetStreamPosition == radioBass.GetStreamLength)
            radioBass.GotoNext();
        }

        notifyText = radioBass.GetStationInfo.Station + Environment.NewLine + artistSong;
        // Sent on every tick while the menu item is checked, not only when the title changes.
        if (mnuMSN.Checked)
          MSN.SendMSNMessage(true, MSN.Category.Music, artistSong);

        if(record.Recording)
        {
          // The split box is locked while recording, so the split mode cannot change partway
          // through a file.
          if(cbSplitRecording.Enabled)
            cbSplitRecording.Enabled = false;

          pbRecord.Image = imgRecOn;

          // Called on every tick while split recording is on, so the check for a song change is
          // left to Record.Split.
          if (cbSplitRecording.Checked)
            record.Split(radioBass, cbSplitRecording.Checked);
        }
        else
        {
          // A reference check against imgRecOn detects the first tick after recording stops, so
          // the images and checkbox are reset once rather than on every tick.
          if(pbRecord.Image == imgRecOn)
          {
            if(!cbSplitRecording.Enabled)
              cbSplitRecording.Enabled = true;

            pbRecord.Image = imgRecOff;
          }
        }
      }

      // Cleared for any status other than playing, then replaced with loading text when a load is
      // in progress.
      if(radioBass.GetPlayerStatus != PlayerStatus.Playing)
        lblPlaylistPos.Text = string.Empty;

      if(radioBass.GetPlayerStatus == PlayerStatus.Loading)
        lblPlaylistPos.Text = @"Loading stream " + radioBass.GetPlaylistPos + @" of " + radioBass.GetPlaylistLength;
    }

    private void tbVolume_ValueChanged(object sender, EventArgs e)
    {
      pbVolume.Image = radioBass.SetVolume(tbVolume.Value);
      toggleMuteToolStripMenuItem.Image = pbVolume.Image;
    }

    private void pbVolume_Click(object sender, EventArgs e)
    {
      ToggleMute();
    }

    private void ToggleMute()
    {
      // Only the toggle is done in RadioBass; the slider, the speaker icon and the tray menu icon
      // are brought in line with IsMuted here.
      radioBass.ToggleMute();

      if (radioBass.IsMuted)
      {
        tbVolume.Enabled = false;
        pbVolume.Image = Resources.audio_volume_muted;
        toggleMuteToolStripMenuItem.Image = pbVolume.Image;
      }
      else
      {
        tbVolume.Enabled = true;
        // On unmute the current slider level is applied again, which also gives back the matching
        // icon.
        pbVolume.Image = radioBass.SetVolume(tbVolume.Value);
        toggleMuteToolStripMenuItem.Image = pbVolume.Image;
      }
    }

    private void SetPresetButtons()
    {
      Button b;

      foreach(Station s in RadioStationsIO.ReadStations())
      {
        b = null;

        // Each station is matched to the control whose name starts with "buttStation" and ends
        // with the station's Position, e.g. Position 4 gives buttStation4.
        foreach (Control c in Controls)
        {
          if(c.GetType() == typeof(Button))
          {
            if(c.Name.StartsWith("buttStation") && c.Name.EndsWith(s.Position.ToString()))
                b = (Button) c;

            if(b != null)
            {
              b.Tag = s;
              toolTip1.SetToolTip(b, s.Name);
            }
          }
        }
      }
    }

    /// <summary>
    /// Runs on the UI thread, handed there by a worker thread that the constructor starts, and
    /// again from mnuCreateAListOfPresets_Click. The presets menu stays disabled until the
    /// closing Invoke re-enables it.
    /// </summary>
    private void GetPresets()
    {
      // A user list under config overrides the list embedded in the assembly.
      string path = Application.StartupPath + @"\config\presets.xml.gz";
      var tsmenu = new ToolStripDropDownMenu {MaximumSize = new Size(300, 400)};
      // A new drop-down replaces the old one, so calling this again, as
      // mnuCreateAListOfPresets_Click does, rebuilds the menu from scratch.
      mnuPreset.DropDown = tsmenu;

      Stream fs;
      if (File.Exists(path))
        fs = new FileStream(path, FileMode.Open);
      else
        fs = Assembly.GetExecutingAssembly().GetManifestResourceStream("Webradio2.presets.xml.gz");

      var gzDecompress = new GZipStream(fs, CompressionMode.Decompress, false);
      var doc = new XmlDocument {XmlResolver = null};
      // Disposing fs at the end of the using block closes the file or resource stream after the
      // document is loaded.
      using (fs) doc.Load(gzDecompress);

      // Each genre element becomes a submenu, and each child element of a genre becomes a station
      // item with name and id attributes.
      XmlNodeList xmlGenres = doc.GetElementsByTagName("genre");
      
      foreach (XmlNode xmlGenre in xmlGenres)
      {
        string genreName = xmlGenre.Attributes.GetNamedItem("name").Value;

        var genreItem = new ToolStripMenuItem(string.Empty) {DropDown = {MaximumSize = new Size(300, 400)}};
        genreItem.Text = genreName;

        foreach (XmlNode xmlRadioNode in xmlGenre.ChildNodes)
        {
          var stationItem = new ToolStripMenuItem(string.Empty);

          string stationName = xmlRadioNode.Attributes.GetNamedItem("name").Value;

          // Names longer than 50 characters are cut for display only; the Tag keeps the full name,
          // which Favorite_MouseEnter shows as the tooltip.
          stationItem.Text = stationName.Length > 50 ? stationName.Substring(0, 50) : stationName;
          string stationId = "http://shoutcast.com/sbin/shoutcast-playlist.pls?rn=" + xmlRadioNode.Attributes.GetNamedItem("id").Value;
          // Every preset and favorite item carries a string array of {name, url}; the click, edit,
          // add and save code all index it as [0] and [1].
          stationItem.Tag = new[] {stationName, stationId};
          stationItem.MouseDown += presetItem_MouseDown;
          stationItem.MouseUp += presetItem_MouseUp;
          stationItem.MouseEnter += Favorite_MouseEnter;
          stationItem.Click += PresetItem_Click;

          // An item with an empty name is dropped. A genre's drop-down gets the preset context
          // menu only once it holds at least one station.
          if(!stationItem.Text.Equals(string.Empty) && stationItem.Tag != null)
          {
            genreItem.DropDown.ContextMenu = preMenu;
            genreItem.DropDownItems.Add(stationItem);
          }
        }

        tsmenu.Items.Add(genreItem);
      }

      // Invoke on the UI thread runs the enable at once.
      Invoke(new EnablePresetsDelegate(EnablePresets));
    }

    delegate void EnablePresetsDelegate();
    private void EnablePresets()
    {
      mnuPreset.Enabled = true;
    }

    private void PresetItem_Click(object sender, EventArgs e)
    {
      if (loadThread != null)
        loadThread.Abort();

      // Index 1 of the Tag array is the stream URL; favorites use the same handler and layout.
      string url = ((string[])((ToolStripMenuItem)sender).Tag)[1];

      loadThread = new Thread(LoadStation);
      loadThread.Start(url);
    }

    /// <summary>
    /// Runs on loadThread with the URL as its argument. The old stream is stopped first, and the
    /// equalizer is bound to the new stream handle only when the load produced one.
    /// </summary>
    private void LoadStation(object o)
    {
      radioBass.Stop();
      radioBass.LoadStation(o.ToString());

      if(radioBass.GetStream != -1)
      {
        frmEQ.InitEQ(radioBass.GetStream);
      }
    }

    private void mnuPresetButtons_Click(object sender, EventArgs e)
    {
      var frmStations = new Stations();
      if(DialogResult.OK == frmStations.ShowDialog())
      {
        SetPresetButtons();
      }
    }

    private void MainForm_FormClosing(object sender, FormClosingEventArgs e)
    {
      try
      {
        // Stop is only called while playing; the catch below swallows any error so that
        // Environment.Exit always runs and ends the process along with any load thread.
        if(radioBass.GetPlayerStatus == PlayerStatus.Playing)
          radioBass.Stop();

        radioBass.FreeProxyPointer();

        if(notifyIcon1 != null)
        {
          // Hidden and disposed so no stale icon stays in the tray after exit; the null check
          // covers a second pass through this handler.
          notifyIcon1.Visible = false;
          notifyIcon1.Dispose();
          notifyIcon1 = null;
        }

        settings.SaveSettings(this);
        MSN.SendMSNMessage(false, MSN.Category.Music, "");
      }
      catch
      {
      }

      Environment.Exit(0);
    }

    private void buttExtend_Click(object sender, EventArgs e)
    {
      // Both limits are first loosened to the two layout sizes so that Size can be set, then
      // pinned to the new Size so the user cannot resize the window.
      MaximumSize = formMaxSize;
      MinimumSize = formMinSize;

      if(Size == formMinSize)
      {
        Size = formMaxSize;
        buttExtend.Image = Resources.go_first;
        toolTip1.SetToolTip(buttExtend, "Close record panel");

        // The encoder name is read through a fresh FormRecSettings each time the record panel
        // opens.
        lblEncoder.Text = String.Format("Encoder: {0}", new FormRecSettings(this).Encoder);
      }
      else
      {
        Size = formMinSize;
        buttExtend.Image = Resources.go_last;
        toolTip1.SetToolTip(buttExtend, "Open record panel");
      }

      MaximumSize = Size;
      MinimumSize = Size;
    }

    private void buttStopPlaying_Click(object sender, EventArgs e)
    {
      radioBass.Stop();
    }

    private void buttStartRecord_Click(object sender, EventArgs e)
    {
      if(!record.Recording)
      {
        // Both 0 and -1 count as no stream here, while the update tick checks only -1.
        if(radioBass.GetStream != 0 && radioBass.GetStream != -1)
          record.Start(radioBass, cbSplitRecording.Checked);
        else
          MessageBox.Show(@"There is no stream to record.", appText, MessageBoxButtons.OK, MessageBoxIcon.Information);
      }
      else
      {
        MessageBox.Show(@"You are already recording this stream.", appText, MessageBoxButtons.OK, MessageBoxIcon.Information);
      }
    }

    private void buttStopRecord_Click(object sender, EventArgs e)
    {
      record.Stop(radioBass.GetStream);
    }

    private void mnuRecording_Click(object sender, EventArgs e)
    {
       var frm = new FormRecSettings(this);
      frm.ShowDialog();
    }

    public void SetEncoderLabel(string encoder)
    {
      lblEncoder.Text = String.Format("Encoder: {0}", encoder);
    }

    public bool MSNMenuItem
    {
      set { mnuMSN.Checked = value; }
      get { return mnuMSN.Checked; }
    }

    public bool EQOn
    {
      set { frmEQ.EQRunning = value; }
      get { return frmEQ.EQRunning; }
    }

    public float EQGain
    {
      set { frmEQ.Gain = value; }
      get { return frmEQ.Gain; }
    }

    public string EQvalues
    {
      set { frmEQ.SettingsEQValues = value; }
      get { return frmEQ.SettingsEQValues; }
    }

    private void MainForm_Resize(object sender, EventArgs e)
    {
      if (FormWindowState.Minimized == WindowState)
      {
        // Minimizing hides the window to the tray; double-clicking the icon or choosing Restore
        // brings it back.
        Hide();
        notifyIcon1.Visible = true;
      }
    }

    private void notifyIcon1_DoubleClick(object sender, EventArgs e)
    {
      RestoreUnderMono();
      Show();
      WindowState = FormWindowState.Normal;
      notifyIcon1.Visible = false;
    }

    /// <summary>
    /// Under Mono, Show on a window that the window manager still reports minimized raises Resize,
    /// which hides it again. There the window is restored first, and shown once the window manager
    /// reports it restored.
    /// </summary>
    private void RestoreUnderMono()
    {
      if (Environment.OSVersion.Platform != PlatformID.Unix)
        return;

      WindowState = FormWindowState.Normal;
      for (int i = 0; i < 100 && WindowState == FormWindowState.Minimized; i++)
      {
        Application.DoEvents();
        Thread.Sleep(10);
      }
    }

    private void mnuAbout_Click(object sender, EventArgs e)
    {
      AboutBox aboutBox = new AboutBox(appText);
      aboutBox.ShowDialog();
    }

    private void mnuOpenURL_Click(object sender, EventArgs e)
    {
      var openUrl = new OpenUrl();
      if (DialogResult.OK == openUrl.ShowDialog())
      {
        if(loadThread != null)
          loadThread.Abort();

        loadThread = new Thread(LoadStation);
        loadThread.Start(openUrl.GetUrl);
      }
    }

    private void mnuEqualizer_Click(object sender, EventArgs e)
    {
      // Puts the equalizer window right under the main window before toggling its visibility.
      frmEQ.Location = new Point(Location.X, Location.Y + Height);

      if(!frmEQ.Visible)
        frmEQ.Show();
      else
        frmEQ.Hide();
    }

    private void closeToolStripMenuItem_Click(object sender, EventArgs e)
    {
      Close();
    }

    private void restoreToolStripMenuItem_Click(object sender, EventArgs e)
    {
      RestoreUnderMono();
      Show();
      WindowState = FormWindowState.Normal;
      notifyIcon1.Visible = false;
    }

    private void toggleMuteToolStripMenuItem_Click(object sender, EventArgs e)
    {
      ToggleMute();
    }

    private void buttPrevious_Click(object sender, EventArgs e)
    {
      if (loadThread != null)
        loadThread.Abort();

      // Playlist navigation uses the same loadThread as station loads, so it also cancels a
      // pending load.
      loadThread = new Thread(radioBass.GotoPrevious);
      loadThread.Start();
    }

    private void buttNext_Click(object sender, EventArgs e)
    {
      if (loadThread != null)
        loadThread.Abort();

      loadThread = new Thread(radioBass.GotoNext);
      loadThread.Start();
    }

    private void presetItem_MouseUp(object sender, MouseEventArgs e)
    {
      if(e.Button == MouseButtons.Right)
      {
        tsmi = (ToolStripMenuItem) sender;
        // Mono's ToolStripDropDown neither keeps nor shows the ContextMenu set on it, so there the
        // item's menu is shown here. The open menus are first closed as a lost focus closes them
        // (WM_ACTIVATE, inactive); otherwise they keep the keyboard from the dialog that the menu opens.
        if (Environment.OSVersion.Platform == PlatformID.Unix)
        {
          var deactivate = Message.Create(Handle, 0x0006, IntPtr.Zero, IntPtr.Zero);
          WndProc(ref deactivate);
          (tsmi.Owner == mnuFavorites.DropDown ? favMenu : preMenu).Show(this, PointToClient(Cursor.Position));
        }
      }
    }

    private void presetItem_MouseDown(object sender, MouseEventArgs e)
    {
      // Recorded on mouse down as well, so the item is known before the context menu opens on
      // platforms that show it themselves.
      if(e.Button == MouseButtons.Right)
        tsmi = (ToolStripMenuItem) sender;
    }

    private void favoriteItem_Click(object sender, EventArgs e)
    {
      if(tsmi != null)
      {
        string[] arr = (string[]) tsmi.Tag;
        string name = arr[0];
        string url = arr[1];

        var favorites = new Favorites(name, url);
        if(DialogResult.OK == favorites.ShowDialog())
        {
          // The dialog may change both name and URL; the menu is rebuilt from FavoriteIO to show
          // the new entry.
          FavoriteIO.AddFavorite(new Favorite {Name = favorites.GetName, Url = favorites.GetUrl});
          ReadFavorites();
        }
      }
    }

    private void AddCurrentFavorite_Click(object sender, EventArgs e)
    {
      // Only a playing station can be added; GetOriginalUrl supplies the URL the station was
      // opened with.
      if (radioBass.GetPlayerStatus == PlayerStatus.Playing)
      {
        string name = radioBass.GetStationInfo.Station;
        string url = radioBass.GetOriginalUrl;

        var favorites = new Favorites(name, url);
        if(DialogResult.OK == favorites.ShowDialog())
        {
          FavoriteIO.AddFavorite(new Favorite {Name = favorites.GetName, Url = favorites.GetUrl});
          ReadFavorites();
        }
      }
      else
        MessageBox.Show(@"No station is playing", @"Info", MessageBoxButtons.OK, MessageBoxIcon.Information);
    }

    private void favoriteDeleteItem_Click(object sender, EventArgs e)
    {
      if(tsmi != null)
      {
        // Removes the item from the menu and then rewrites the stored list from the menu's
        // remaining items.
        mnuFavorites.DropDownItems.Remove(tsmi);
        SaveFavorites();
      }
    }

    private void Favorite_MouseEnter(object sender, EventArgs e)
    {
      // This local hides the static tsmi; hovering sets the tooltip to the untruncated name held
      // in Tag[0].
      var tsmi = (ToolStripMenuItem)sender;
      if (tsmi != null) tsmi.ToolTipText = ((string[])tsmi.Tag)[0];
    }

    private void favoriteEditItem_Click(object sender, EventArgs e)
    {
      if (tsmi != null)
      {
        string[] arr = (string[])tsmi.Tag;
        string name = arr[0];
        string url = arr[1];

        var favorites = new Favorites(name, url);
        if (DialogResult.OK == favorites.ShowDialog())
        {
          // Only the menu item is updated in place; SaveFavorites then writes the whole menu back.
          tsmi.Text = favorites.GetName;
          tsmi.Tag = new[] {favorites.GetName, favorites.GetUrl};

          SaveFavorites();
        }
      }
    }

    private void ReadFavorites()
    {
      mnuFavorites.DropDownItems.Clear();

      var tsmenu = new ToolStripDropDownMenu {MaximumSize = new Size(300, 300)};
      mnuFavorites.DropDown = tsmenu;
      // The favorites context menu is set on the drop-down itself, so right-clicking any favorite
      // opens Remove and Edit for the item in tsmi.
      mnuFavorites.DropDown.ContextMenu = favMenu;

      toolTip1.SetToolTip(tsmenu, "");

      foreach(Favorite favorite in FavoriteIO.ReadFavorites())
      {
        var tsMenuItem = new ToolStripMenuItem(string.Empty);

        string favoriteName = favorite.Name;
        if(favoriteName.Length > 50)
          favoriteName = favoriteName.Substring(0, 50);

        tsMenuItem.Text = favoriteName;
        tsMenuItem.Tag = new[] {favorite.Name, favorite.Url};
        tsMenuItem.Click += PresetItem_Click;
        tsMenuItem.MouseEnter += Favorite_MouseEnter;
        tsMenuItem.MouseDown += presetItem_MouseDown;
        tsMenuItem.MouseUp += presetItem_MouseUp;

        if(!tsMenuItem.Text.Equals(string.Empty))
        {
          tsmenu.Items.Add(tsMenuItem);
        }
      }
    }

    private void SaveFavorites()
    {
      // The stored list is rebuilt from the menu in its displayed order, so every item in the
      // drop-down must carry a {name, url} Tag.
      int itemCount = mnuFavorites.DropDownItems.Count;
      var arrFavs = new Favorite[itemCount];

      for(int i = 0; i < itemCount; i++)
      {
        ToolStripItem item = mnuFavorites.DropDownItems[i];

        Favorite fav = new Favorite();
        string[] res = (string[])item.Tag;
        fav.Name = res[0];
        fav.Url = res[1];

        arrFavs[i] = fav;
      }

      FavoriteIO.SaveFavorites(arrFavs);
    }

    private void notifyIcon1_MouseUp(object sender, MouseEventArgs e)
    {
      if(e.Button == MouseButtons.Left)
      {
        // NotifyIcon.ShowBalloonTip throws on empty text, so a single space stands in before any
        // stream has set notifyText.
        if(notifyText.Equals(string.Empty))
          notifyText = " ";

        notifyIcon1.ShowBalloonTip(1000, appText, notifyText, ToolTipIcon.Info);
      }
    }

    private void mnuCreateAListOfPresets_Click(object sender, EventArgs e)
    {
      var frmCreatePresetList = new CreatePresetList();
      if(DialogResult.OK == frmCreatePresetList.ShowDialog())
      {
        GetPresets();
      }
    }

    private void mnuMyRecordings_Click(object sender, EventArgs e)
    {
      // Mutes live playback while the recordings dialog is open, then restores the earlier state:
      // if playback was unmuted it is muted and unmuted again; if already muted, neither toggle
      // runs.
      bool wasMuted = radioBass.IsMuted;

      if (!radioBass.IsMuted)
        ToggleMute();

      Recordings frmRecordings = new Recordings();
      frmRecordings.ShowDialog();

      if (wasMuted != radioBass.IsMuted)
        ToggleMute();
    }

    private void mnuOpenRecordingFolder_Click(object sender, EventArgs e)
    {
      // The recordings folder sits under the application directory and is created if it is absent,
      // so the opener always gets an existing path.
      string recPath = Path.Combine(Application.StartupPath, "recordings");
      if (!Directory.Exists(recPath))
        Directory.CreateDirectory(recPath);

      // Mono's shell execute does not reach the desktop's opener, so there it is started by name.
      if (Environment.OSVersion.Platform == PlatformID.Unix)
        Process.Start("xdg-open", "\"" + recPath + "\"");
      else
        Process.Start(recPath);
    }

    private void mnuProxy_Click(object sender, EventArgs e)
    {
      var frm = new FormProxy();
      frm.ShowDialog();
    }
  }
}
