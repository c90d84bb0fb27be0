/*
 * Covers station handling through the main window: favorites added, edited, removed and played
 * through right-click menus; preset buttons edited and saved; the preset genre list built from a
 * station directory, with a failure keeping the old list; PLS parsing; the about box; and hiding
 * to the tray. RightClick reproduces the toolkit's right-click inside an open menu by using two
 * timers. Saved state is checked through FavoriteIO and RadioStationsIO, and the menus are checked
 * through their item texts.
 */
using System;
using System.IO;
using System.IO.Compression;
using System.Linq;
using System.Net;
using System.Windows.Forms;
using Webradio2.Playlists;
using Xunit;
using static Webradio2.Tests.App;

namespace Webradio2.Tests
{
    /// <summary>Favorites, preset buttons, the presets list, playlists, about and the tray.</summary>
    public class StationTests
    {
        /// <summary>
        /// Gives the Favorites menu entries as text, in menu order.
        /// </summary>
        static string[] Favorites(MainForm form)
        {
            return Get<ToolStripMenuItem>(form, "mnuFavorites").DropDownItems.Cast<ToolStripItem>().Select(i => i.Text).ToArray();
        }

        /// <summary>
        /// Right-clicks an item of an open menu as the toolkit does, and picks the named entry of
        /// the menu that the program shows for it. Timers tick in that menu's loop only while the
        /// thread pumps, so the click comes from a timer too. The menu opens in that tick, so that
        /// it holds the keyboard at the click as a menu that a user opened does.
        /// </summary>
        static void RightClick(MainForm form, ToolStripDropDownItem menu, ToolStripItem item, string entry)
        {
            bool done = false;
            var pick = new Timer { Interval = 50 };
            pick.Tick += delegate
            {
                // The pick timer polls every 50 ms until preMenu or favMenu has a visible window.
                // It then hides that menu before clicking the entry, so the entry's action runs
                // with the menu closed.
                var shown = new[] { "preMenu", "favMenu" }.Select(name => Get<ContextMenu>(form, name))
                    .FirstOrDefault(m => Get<Control>(m, "Wnd") != null && Get<Control>(m, "Wnd").Visible);
                if (shown == null) return;
                pick.Dispose();
                Call(shown, "Hide");
                shown.MenuItems.Cast<MenuItem>().Single(i => i.Text == entry).PerformClick();
            };
            var click = new Timer { Interval = 50 };
            click.Tick += delegate
            {
                click.Dispose();
                menu.ShowDropDown();
                // The pick timer starts before the mouse events, so it is already running if
                // showing the context menu runs a loop of its own.
                pick.Start();
                var right = new MouseEventArgs(MouseButtons.Right, 1, 0, 0, 0);
                Call(item, "OnMouseDown", right);
                Call(item, "OnMouseUp", right);
                // done is only set once OnMouseUp returns, which is what Pump waits for.
                done = true;
            };
            click.Start();
            Pump(() => done);
        }

        [Fact]
        public void FavoritesAreAddedEditedRemovedAndPlayed()
        {
            Ui(() =>
            {
                MainForm form = Start();
                var answers = Answers();
                Click(form, "AddCurrentFavorite_Click");
                // With nothing playing, adding the current station only shows a message.
                Assert.Equal("No station is playing", answers.Single());

                Get<Button>(form, "buttStation1").PerformClick();
                Playing(form);
                // OK keeps the name the dialog proposes, which is the playing station's name.
                When<Favorites>(dialog => dialog.DialogResult = DialogResult.OK);
                Click(form, "AddCurrentFavorite_Click");
                Assert.Equal(new[] { "Granite Rock Radio" }, Favorites(form));

                var presets = Get<ToolStripMenuItem>(form, "mnuPreset");
                var jazz = (ToolStripMenuItem)presets.DropDownItems[1];
                // The presets menu is opened first, so RightClick can open the Jazz submenu
                // beneath it.
                presets.ShowDropDown();
                When<Favorites>(dialog => { Get<TextBox>(dialog, "txtName").Text = "Late jazz"; dialog.DialogResult = DialogResult.OK; });
                RightClick(form, jazz, jazz.DropDownItems[0], "Add to favorites");
                Assert.Equal(new[] { "Granite Rock Radio", "Late jazz" }, Favorites(form));

                var favorites = Get<ToolStripMenuItem>(form, "mnuFavorites");
                When<Favorites>(dialog =>
                {
                    // Typed as a user types: the keys pass the program's message loop, where a menu
                    // that still holds the keyboard takes them.
                    Pump(() => Form.ActiveForm == dialog);
                    // The dialog must be active before SendKeys, or the keys go elsewhere. The
                    // nested handler then confirms with OK.
                    SendKeys.Send("Rock");
                    When<Favorites>(typed => typed.DialogResult = DialogResult.OK);
                });
                RightClick(form, favorites, favorites.DropDownItems[0], "Edit");
                // Entry 1 is "Late jazz", which is removed, so only the edited first favorite
                // remains.
                RightClick(form, favorites, favorites.DropDownItems[1], "Remove");

                Favorite saved = FavoriteIO.ReadFavorites().Single();
                Assert.Equal("Rock", saved.Name);
                // The rename keeps the favorite's address, which is the directory playlist for id
                // 1001.
                Assert.Equal("http://shoutcast.com/sbin/shoutcast-playlist.pls?rn=1001", saved.Url);
                Stop(form);
                Get<ToolStripMenuItem>(form, "mnuFavorites").DropDownItems[0].PerformClick();
                Assert.Equal("Granite Rock Radio", Playing(form).Station);
                Stop(form);
            });
        }

        [Fact]
        public void PresetButtonsAreEditedSavedAndFollowed()
        {
            Ui(() =>
            {
                MainForm form = Start();
                string direct = "http://127.0.0.1:" + Server.Port + "/stream/2002/1";
                When<Stations>(dialog =>
                {
                    // txtNames and txtUrls are indexed from 0 for buttons 1 to 6: index 1 is
                    // button 2, and index 3, emptied here, is button 4.
                    var names = Get<TextBox[]>(dialog, "txtNames");
                    var urls = Get<TextBox[]>(dialog, "txtUrls");
                    Assert.Equal("Riff Factory", names[1].Text);
                    names[1].Text = "My swing";
                    urls[1].Text = direct;
                    names[3].Text = urls[3].Text = "";
                    Get<Button>(dialog, "buttOk").PerformClick();
                });
                Click(form, "mnuPresetButtons_Click");

                Station[] stations = RadioStationsIO.ReadStations();
                // All six positions are saved, the emptied one included.
                Assert.Equal(new[] { 1, 2, 3, 4, 5, 6 }, stations.Select(s => s.Position));
                Assert.Equal(direct, stations[1].Url);
                Assert.Equal("My swing", Get<ToolTip>(form, "toolTip1").GetToolTip(Get<Button>(form, "buttStation2")));
                // The emptied row's button has an empty tooltip.
                Assert.Equal("", Get<ToolTip>(form, "toolTip1").GetToolTip(Get<Button>(form, "buttStation4")));
                Get<Button>(form, "buttStation2").PerformClick();
                Assert.Equal("Swing Street", Playing(form).Station);
                Stop(form);

                // The emptied row opens empty, and its button leaves the player stopped.
                When<Stations>(dialog => { Assert.Equal("", Get<TextBox[]>(dialog, "txtUrls")[3].Text); dialog.Close(); });
                Click(form, "mnuPresetButtons_Click");
                Get<Button>(form, "buttStation4").PerformClick();
                // The load thread is waited out, so the check shows that the empty preset left the
                // player stopped.
                Pump(() => !Get<System.Threading.Thread>(form, "loadThread").IsAlive);
                Assert.Equal("Stopped", Radio(form).GetStationInfo.Station);
            });
        }

        /// <summary>Ticks the given genres in Create a list of presets once they are listed, then Ok.</summary>
        static void CreateList(MainForm form, params string[] genres)
        {
            When<CreatePresetList>(dialog =>
            {
                var list = Get<ListView>(dialog, "lvGenres");
                // The dialog is ready once it lists four genres and Ok is enabled.
                Pump(() => list.Items.Count == 4 && Get<Button>(dialog, "buttOk").Enabled);
                foreach (ListViewItem item in list.Items) item.Checked = genres.Contains(item.Text);
                Get<Button>(dialog, "buttOk").PerformClick();
            });
            Click(form, "mnuCreateAListOfPresets_Click");
        }

        static string[] Genres(MainForm form)
        {
            return Get<ToolStripMenuItem>(form, "mnuPreset").DropDownItems.Cast<ToolStripItem>().Select(i => i.Text).ToArray();
        }

        [Fact]
        public void CreatedPresetListReplacesTheMenuAndAFailureKeepsTheOldOne()
        {
            Ui(() =>
            {
                MainForm form = Start();
                var answers = Answers();
                // A failure with no list of its own yet writes the embedded one, which the menu reads.
                CreateList(form);
                Assert.StartsWith("Did not retrive any stations", answers.Single());
                Assert.True(File.Exists(Config("presets.xml.gz")));
                Assert.Equal(new[] { "Rock", "Jazz", "80s" }, Genres(form));

                CreateList(form, "Jazz", "Classical");
                // The menu is replaced by the ticked genres in their listed order, with "Baroque
                // and Roll" first under Classical. The saved gzip file holds station id 3001.
                Assert.Equal(new[] { "Jazz", "Classical" }, Genres(form));
                Assert.Equal("Baroque and Roll", ((ToolStripMenuItem)Get<ToolStripMenuItem>(form, "mnuPreset").DropDownItems[1]).DropDownItems[0].Text);
                using (var gz = new GZipStream(File.OpenRead(Config("presets.xml.gz")), CompressionMode.Decompress))
                    Assert.Contains("id=\"3001\"", new StreamReader(gz).ReadToEnd());

                When<CreatePresetList>(dialog =>
                {
                    var list = Get<ListView>(dialog, "lvGenres");
                    Pump(() => list.Items.Count == 4 && Get<Button>(dialog, "buttOk").Enabled);
                    // On reopening, the previous choices are still ticked. Index 0 is then ticked
                    // too, and the default proxy points at port 1 on loopback, so fetching fails.
                    Assert.Equal(new[] { "Jazz", "Classical" }, list.CheckedItems.Cast<ListViewItem>().Select(i => i.Text));
                    list.Items[0].Checked = true;
                    WebRequest.DefaultWebProxy = new WebProxy("http://127.0.0.1:1");
                    Get<Button>(dialog, "buttOk").PerformClick();
                });
                Click(form, "mnuCreateAListOfPresets_Click");
                // The failure gives a second message, and the menu keeps Jazz and Classical.
                Assert.StartsWith("Did not retrive any stations", answers[1]);
                Assert.Equal(new[] { "Jazz", "Classical" }, Genres(form));
            });
        }

        [Fact]
        public void PlsPlaylistsGiveTheirEntriesFromAFileOrAnAddress()
        {
            Ui(() =>
            {
                string pls = Path.Combine(Dir, "test.pls");
                // The file uses CRLF line ends and a lower-case "file2" key, and adds Title,
                // Length and Version keys. Only the two File URLs come back, in order.
                File.WriteAllText(pls, "[playlist]\r\nNumberOfEntries=2\r\nFile1=http://a.example/1\r\nTitle1=One\r\nfile2=http://b.example/2\r\nLength2=-1\r\nVersion=2\r\n");
                Assert.Equal(new[] { "http://a.example/1", "http://b.example/2" }, PLS.ParsePls(pls));
                using (new FileStream(pls, FileMode.Open, FileAccess.ReadWrite, FileShare.ReadWrite))
                    Assert.Equal(2, PLS.ParsePls("test.pls").Length);
                Assert.Equal(2, PLS.ParsePls("http://shoutcast.com/sbin/shoutcast-playlist.pls?rn=4001").Length);
                // An unknown directory id and a missing file give empty arrays.
                Assert.Empty(PLS.ParsePls("http://shoutcast.com/sbin/shoutcast-playlist.pls?rn=999"));
                Assert.Empty(PLS.ParsePls(Path.Combine(Dir, "missing.pls")));
            });
        }

        [Fact]
        public void AboutShowsNameAndVersion()
        {
            Ui(() =>
            {
                MainForm form = Start();
                Click(form, "buttExtend_Click");
                string text = null;
                When<AboutBox>(dialog => { text = Get<Label>(dialog, "lblText").Text; dialog.Close(); });
                Click(form, "mnuAbout_Click");
                // The about text equals the form's appText.
                Assert.Equal(Get<string>(form, "appText"), text);
            });
        }

        [Fact]
        public void MinimizingHidesToTheTrayWithTheStationAndRestores()
        {
            Ui(() =>
            {
                MainForm form = Start();
                Get<Button>(form, "buttStation6").PerformClick();
                StationInfo info = Playing(form);
                // A tick before minimizing fills notifyText with the current station and track.
                Click(form, "updateTimer_Tick");

                form.WindowState = FormWindowState.Minimized;
                Pump(() => !form.Visible, 3000);
                Assert.True(Get<NotifyIcon>(form, "notifyIcon1").Visible);
                // The tray text is the station, a newline, then "Artist - Title".
                Assert.Equal(info.Station + Environment.NewLine + info.Artist + " - " + info.Title, Get<string>(form, "notifyText"));
                Call(form, "notifyIcon1_MouseUp", form, new MouseEventArgs(MouseButtons.Left, 1, 0, 0, 0));

                // A double click restores the window: the tray icon hides, and the form is visible
                // again in the Normal state.
                Click(form, "notifyIcon1_DoubleClick");
                Wait(500);
                Assert.False(Get<NotifyIcon>(form, "notifyIcon1").Visible);
                Assert.True(form.Visible);
                Assert.Equal(FormWindowState.Normal, form.WindowState);
                Stop(form);
            });
        }
    }
}
