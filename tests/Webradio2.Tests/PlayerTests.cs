/*
 * Drives the main window through playback: start-up, preset buttons and menus, typed addresses and
 * local playlists, stepping through a playlist, stopping, volume and mute, the proxy and the
 * messenger output. Each test runs its body through Ui and gets a window from Start. It checks
 * playback through the RadioBass object that Radio returns, through BASS channel calls, and
 * through the request log that Server keeps. Handlers are often called by name through Click and
 * Call instead of through visible controls. Dialogs are answered by When handlers registered
 * before the click that opens them. Most tests end with Stop on the form.
 */
using System;
using System.IO;
using System.Linq;
using System.Runtime.InteropServices;
using System.Windows.Forms;
using Un4seen.Bass;
using Xunit;
using static Webradio2.Tests.App;

namespace Webradio2.Tests
{
    /// <summary>Start, playing stations and the controls of what plays.</summary>
    public class PlayerTests
    {
        [Fact]
        public void StartShowsStoppedWindowWithPresetsFavoritesAndTooltips()
        {
            Ui(() =>
            {
                // The favorites file is written before Start, so the Favorites menu already holds
                // "My Jazz" when the window first shows.
                File.WriteAllText(Config("favorites.xml"), "<favorites><favorite name=\"My Jazz\" url=\"http://x/y.pls\"/></favorites>");
                MainForm form = Start();

                // A stopped window at start measures 340 by 199, and its station reads "Stopped".
                Assert.Equal(new System.Drawing.Size(340, 199), form.Size);
                Assert.Equal("Stopped", Radio(form).GetStationInfo.Station);
                // The first preset button's tooltip carries the name of the first preset station.
                Assert.Equal("Granite Rock Radio", Get<ToolTip>(form, "toolTip1").GetToolTip(Get<Button>(form, "buttStation1")));
                var presets = Get<ToolStripMenuItem>(form, "mnuPreset").DropDownItems;
                // Genres appear in menu order, and each genre has a submenu of its stations; "Riff
                // Factory" is the second station under Rock.
                Assert.Equal(new[] { "Rock", "Jazz", "80s" }, presets.Cast<ToolStripItem>().Select(i => i.Text));
                Assert.Equal("Riff Factory", ((ToolStripMenuItem)presets[0]).DropDownItems[1].Text);
                // The menu must belong to the UI thread, or Mono never shows it.
                Assert.False(Get<ToolStripMenuItem>(form, "mnuPreset").DropDown.InvokeRequired);
                Assert.Equal("My Jazz", Get<ToolStripMenuItem>(form, "mnuFavorites").DropDownItems[0].Text);

                // An error on the UI thread is reported, not dropped.
                var answers = Answers();
                // AppThreadException is a non-public static method of Program, so it is reached by
                // reflection and invoked with the form as sender. Answers is taken first so that
                // the message it shows is captured; Single requires exactly one message, and that
                // message must hold the exception's text.
                typeof(MainForm).Assembly.GetType("Webradio2.Program").GetMethod("AppThreadException", System.Reflection.BindingFlags.NonPublic | System.Reflection.BindingFlags.Static)
                    .Invoke(null, new object[] { form, new System.Threading.ThreadExceptionEventArgs(new InvalidOperationException("menu broke")) });
                Assert.Contains("menu broke", answers.Single());
            });
        }

        [Fact]
        public void PresetButtonPlaysFirstEntryOfItsPlaylistWithMetadata()
        {
            Ui(() =>
            {
                MainForm form = Start();
                Get<Button>(form, "buttStation1").PerformClick();
                // Playing hands back the StationInfo of what plays, which carries the station
                // name, the stream's metadata, its type and its bitrate.
                StationInfo info = Playing(form);

                Assert.Equal("Granite Rock Radio", info.Station);
                Assert.Equal("The Pebbles", info.Artist);
                Assert.Equal("Stone Road", info.Title);
                Assert.Equal("MPEG-1/2 Layer III", info.StreamType);
                Assert.Equal("64", info.Bitrate);
                // The status label is only checked after the stream position reaches 1 and one
                // update tick has run. "Playing stream 1 of 2" means the first entry of a
                // two-entry playlist.
                Pump(() => Radio(form).GetStreamPosition >= 1);
                Click(form, "updateTimer_Tick");
                Assert.Equal("Playing stream 1 of 2", Get<ToolStripStatusLabel>(form, "lblPlaylistPos").Text);
                Assert.NotNull(Bass.BASS_ChannelGetTagsICY(Radio(form).GetStream));
                Assert.NotNull(Get<PictureBox>(form, "pbVis").Image);
                // The playlist request for station 1001 must be logged by the server with a line
                // ending in "proxied". The proxy test compares this with " direct".
                Assert.Contains(Server.Requests, r => r.Contains("shoutcast-playlist.pls?rn=1001") && r.EndsWith("proxied"));
                Stop(form);
            });
        }

        [Fact]
        public void PresetsMenuPlaysTheDirectorysPlaylistForTheStationId()
        {
            Ui(() =>
            {
                MainForm form = Start();
                // DropDownItems[1] is Jazz and its entry [1] is Swing Street. GetOriginalUrl keeps
                // the directory playlist address for id 2002, not the stream that address resolved
                // to.
                var jazz = (ToolStripMenuItem)Get<ToolStripMenuItem>(form, "mnuPreset").DropDownItems[1];
                jazz.DropDownItems[1].PerformClick();

                Assert.Equal("Swing Street", Playing(form).Station);
                Assert.Equal("http://shoutcast.com/sbin/shoutcast-playlist.pls?rn=2002", Radio(form).GetOriginalUrl);
                Stop(form);
            });
        }

        [Fact]
        public void OpenUrlPlaysPlaylistFilesAndDirectStreams()
        {
            Ui(() =>
            {
                MainForm form = Start();
                string asx = Path.Combine(Dir, "test.asx");
                // The ASX file has two entries, streams 1 and 2 of station 4001 on the local
                // server, so the playlist length is 2.
                File.WriteAllText(asx, "<asx version=\"3.0\"><entry><REF href=\"http://127.0.0.1:" + Server.Port + "/stream/4001/1\"/></entry>"
                    + "<entry><REF href=\"http://127.0.0.1:" + Server.Port + "/stream/4001/2\"/></entry></asx>");

                When<OpenUrl>(dialog =>
                {
                    var text = Get<RichTextBox>(dialog, "txtStationUrl");
                    text.Text = asx;
                    // Return pressed in the address box confirms the dialog without an OK click.
                    Call(dialog, "txtStationUrl_KeyDown", text, new KeyEventArgs(Keys.Return));
                });
                Click(form, "mnuOpenURL_Click");
                Assert.Equal("Synth City FM", Playing(form).Station);
                Assert.Equal(2, Radio(form).GetPlaylistLength);

                string direct = "http://127.0.0.1:" + Server.Port + "/stream/2001/1";
                // A direct stream is not a playlist, so the playlist length stays 0. Playing is
                // not used here, so the test waits until the station name shows up instead.
                When<OpenUrl>(dialog => { Get<RichTextBox>(dialog, "txtStationUrl").Text = direct; dialog.DialogResult = DialogResult.OK; });
                Click(form, "mnuOpenURL_Click");
                Pump(() => Radio(form).GetStationInfo.Station == "Blue Note Lounge");
                Assert.Equal(0, Radio(form).GetPlaylistLength);
                Stop(form);

                // Enter on a pasted address, all selected as the dialog shows it, opens that address.
                string pasted = "http://127.0.0.1:" + Server.Port + "/stream/2002/1";
                // The dialog is kept so that the URL it handed back can be read after it closes.
                OpenUrl shown = null;
                When<OpenUrl>(dialog =>
                {
                    shown = dialog;
                    var text = Get<RichTextBox>(dialog, "txtStationUrl");
                    // The window manager gives a tool window the keyboard once it is clicked.
                    dialog.Activate();
                    // SendKeys goes to the window that has focus, so the dialog must be the active
                    // form before the Enter is sent.
                    Pump(() => Form.ActiveForm == dialog);
                    text.Text = pasted;
                    text.Focus();
                    text.SelectAll();
                    SendKeys.Send("{ENTER}");
                });
                Click(form, "mnuOpenURL_Click");
                // The returned URL equals the pasted text, so the Enter keystroke that opened it
                // did not change the selected text.
                Assert.Equal(pasted, shown.GetUrl);
                Assert.Equal("Swing Street", Playing(form).Station);
                Stop(form);

                // A local playlist that another program holds open is read.
                File.WriteAllText(Path.Combine(Dir, "held.m3u"), direct + "\n");
                File.WriteAllText(Path.Combine(Dir, "held.asx"), "<asx><entry><Ref href=\"" + direct + "\"/></entry></asx>");
                // Each playlist stays open through a FileStream that allows ReadWrite sharing
                // while LoadStation reads it. The read only succeeds if the program opens the file
                // with a share mode compatible with that handle.
                foreach (string held in new[] { "held.m3u", "held.asx" })
                    using (new FileStream(Path.Combine(Dir, held), FileMode.Open, FileAccess.ReadWrite, FileShare.ReadWrite))
                    {
                        Call(form, "LoadStation", held);
                        Assert.Equal(1, Radio(form).GetPlaylistLength);
                        Assert.Equal("Blue Note Lounge", Playing(form).Station);
                        Stop(form);
                    }
            });
        }

        /// <summary>
        /// The entry plays and its thread has ended: a click that aborts a thread still inside
        /// Play can bring down the whole process under Mono.
        /// </summary>
        static bool Plays(MainForm form, int entry)
        {
            // Playlist positions here are 1-based. GetPlaylistPos must equal the entry and the
            // status must be Playing, and loadThread must also have finished, so that the next
            // click never lands while Play is still running.
            return Radio(form).GetPlaylistPos == entry && Radio(form).GetPlayerStatus == PlayerStatus.Playing
                && !Get<System.Threading.Thread>(form, "loadThread").IsAlive;
        }

        [Fact]
        public void NextAndPreviousWrapAndAFiniteStreamMovesOnAtItsEnd()
        {
            Ui(() =>
            {
                MainForm form = Start();
                RadioBass radio = Radio(form);
                // Preset 2 has a two-entry playlist. Next goes from 1 to 2, Next again wraps to 1,
                // and Previous from 1 wraps back to 2.
                Get<Button>(form, "buttStation2").PerformClick();
                Pump(() => Plays(form, 1));
                int left = radio.GetStream;
                Get<Button>(form, "buttNext").PerformClick();
                Pump(() => Plays(form, 2));
                Assert.EndsWith("/stream/1002/2", Radio(form).GetStationInfo.Url);
                // The stream that is left is freed, as is the one of a station that is left.
                Assert.Null(Channel.Get(left));
                Get<Button>(form, "buttNext").PerformClick();
                Pump(() => Plays(form, 1));
                Get<Button>(form, "buttPrevious").PerformClick();
                Pump(() => Plays(form, 2));
                left = radio.GetStream;
                Get<Button>(form, "buttStation3").PerformClick();
                // The load thread must finish before the freed stream of the station that was left
                // can be checked.
                Pump(() => !Get<System.Threading.Thread>(form, "loadThread").IsAlive);
                Assert.Null(Channel.Get(left));
                Stop(form);

                string m3u = Path.Combine(Dir, "finite.m3u");
                string file = "http://127.0.0.1:" + Server.Port + "/file/song.mp3";
                // The same finite file is listed twice, so the end of entry 1 has to move playback
                // on to entry 2.
                File.WriteAllText(m3u, "#EXTM3U\n" + file + "\n" + file + "\n");
                // Only the test's ticks move on, once it has read the length, so the timer's own
                // tick can't move on unseen.
                Get<System.Windows.Forms.Timer>(form, "updateTimer").Stop();
                Call(form, "LoadStation", m3u);
                Assert.Equal(PlayerStatus.Playing, radio.GetPlayerStatus);
                int length = 0;
                // The lambda keeps the largest length it has seen and only ticks the update once a
                // length is known. It returns when position 2 is reached, with 15000 passed to
                // Pump. The length must come out as 6.
                Pump(() => { length = Math.Max(length, radio.GetStreamLength); if (length > 0) Click(form, "updateTimer_Tick"); return radio.GetPlaylistPos == 2; }, 15000);
                Assert.Equal(6, length);
                Stop(form);
            });
        }

        [Fact]
        public void StopEndsPlayback()
        {
            Ui(() =>
            {
                MainForm form = Start();
                Get<Button>(form, "buttStation3").PerformClick();
                Playing(form);
                // The handle is saved before Stop so the channel can still be queried after it.
                int stream = Radio(form).GetStream;
                Pump(() => Get<System.Threading.Thread>(form, "loadThread").IsAlive == false);
                Get<Button>(form, "buttStopPlaying").PerformClick();

                Assert.Equal("Stopped", Radio(form).GetStationInfo.Station);
                // The position sampled right after stopping is the same 500 ms later, so the
                // channel no longer advances; Channel no longer knows the handle either.
                long position = Bass.BASS_ChannelGetPosition(stream);
                Wait(500);
                Assert.Equal(position, Bass.BASS_ChannelGetPosition(stream));
                Assert.Null(Channel.Get(stream));
            });
        }

        [Fact]
        public void VolumeSliderAndMuteReachTheChannel()
        {
            Ui(() =>
            {
                MainForm form = Start();
                // The thumb stands where the value puts it: at the start's 50, and in a new range.
                var slider = Get<Equalizer.EQSlider>(form, "tbVolume");
                var thumb = Get<PictureBox>(slider, "pbSlider");
                // Setting Value to itself puts the thumb where the value places it. An unchanged
                // Top therefore shows it was already in place. This is checked at start, after
                // Maximum 200 and after Minimum -100, and the range is restored to 0–100
                // afterwards.
                Func<bool> placed = () => { int top = thumb.Top; slider.Value = slider.Value; return thumb.Top == top; };
                Assert.True(placed(), "at the start");
                slider.Maximum = 200;
                Assert.True(placed(), "after Maximum");
                slider.Minimum = -100;
                Assert.True(placed(), "after Minimum");
                slider.Minimum = 0;
                slider.Maximum = 100;

                Get<Button>(form, "buttStation4").PerformClick();
                Playing(form);
                Func<int> volume = () => Channel.Get(Radio(form).GetStream).Volume;

                // The slider value reaches the channel volume as given: 20 gives 20. Muting sets
                // it to 0 and disables the slider. The menu toggle brings back 20 and enables the
                // slider, so mute keeps the slider's value.
                Get<Equalizer.EQSlider>(form, "tbVolume").Value = 20;
                Assert.Equal(20, volume());
                Click(form, "pbVolume_Click");
                Assert.Equal(0, volume());
                Assert.False(Get<Equalizer.EQSlider>(form, "tbVolume").Enabled);
                Click(form, "toggleMuteToolStripMenuItem_Click");
                Assert.Equal(20, volume());
                Assert.True(Get<Equalizer.EQSlider>(form, "tbVolume").Enabled);
                Stop(form);
            });
        }

        [Fact]
        public void ProxySettingIsSavedAndTheNextStreamGoesThroughIt()
        {
            Ui(() =>
            {
                MainForm form = Start();
                When<FormProxy>(dialog =>
                {
                    // The proxy string has the form user:password@host:port and points at the test
                    // server itself. OK saves it to proxy.xml.
                    Get<TextBox>(dialog, "txtProxyString").Text = "listener:secret@127.0.0.1:" + Server.Port;
                    Get<Button>(dialog, "buttOk").PerformClick();
                });
                Click(form, "mnuProxy_Click");
                Assert.Contains("listener:secret@127.0.0.1", File.ReadAllText(Config("proxy.xml")));

                Get<Button>(form, "buttStation5").PerformClick();
                Assert.Equal("Baroque and Roll", Playing(form).Station);
                // The server log line for stream 3001/1 ends with " user listener", which shows
                // the request came through the proxy with that user name.
                Assert.Contains(Server.Requests, r => r.Contains("/stream/3001/1") && r.EndsWith(" user listener"));
                Stop(form);

                // Cleared, the next stream is fetched without it.
                When<FormProxy>(dialog => { Get<TextBox>(dialog, "txtProxyString").Text = ""; Get<Button>(dialog, "buttOk").PerformClick(); });
                Click(form, "mnuProxy_Click");
                Get<Button>(form, "buttStation5").PerformClick();
                Playing(form);
                Assert.EndsWith(" direct", Server.Requests.Last(r => r.Contains("/stream/3001/1")));
                Stop(form);
            });
        }

        /// <summary>
        /// dup and dup2 come from libc; descriptor 2 is standard error.
        /// </summary>
        [DllImport("libc")] static extern int dup(int fd);
        [DllImport("libc")] static extern int dup2(int fd, int fd2);

        [Fact]
        public void MessengerReceivesWhatIsPlaying()
        {
            Ui(() =>
            {
                MainForm form = Start();
                Get<Button>(form, "buttStation6").PerformClick();
                StationInfo info = Playing(form);
                // The messenger output is switched on after playback starts, so the next update
                // tick sends the current track.
                form.MSNMenuItem = true;

                string log = Path.Combine(Dir, "messenger.log");
                // Standard error is copied, pointed at the log file for one tick, and restored
                // before the file closes, so only that tick's output lands in the log. The
                // SafeFileHandle value is used as the descriptor number.
                int saved = dup(2);
                using (var file = File.Create(log))
                {
                    dup2((int)file.SafeFileHandle.DangerousGetHandle(), 2);
                    Click(form, "updateTimer_Tick");
                    dup2(saved, 2);
                }
                // The separators are the literal text in the expected string, and the "{0}" is
                // taken as it stands; only the artist and title come from the StationInfo.
                Assert.Contains("messenger: \\0Music\\01\\0{0}\\0" + info.Artist + " - " + info.Title + "\\0\\0\\0\\0", File.ReadAllText(log));
                Stop(form);
            });
        }
    }
}
