/*
 * Exercises recording from the main window: choosing an encoder in the settings dialog, starting
 * and stopping a recording, splitting it into one file per track, and the messages shown when
 * something is missing. It also covers custom encoders saved to record.xml and read back, the
 * recordings window, and handing the folder and its files to the desktop's opener. SetEncoder is
 * the shared way to configure an encoder. Results are judged by the names in RecDir, file sizes,
 * and leading header bytes.
 */
using System;
using System.IO;
using System.Linq;
using System.Windows.Forms;
using Un4seen.Bass;
using Un4seen.Bass.Misc;
using Xunit;
using static Webradio2.Tests.App;

namespace Webradio2.Tests
{
    /// <summary>Recording, its settings, the recordings window and folder.</summary>
    public class RecordTests
    {
        /// <summary>Sets the encoder in Settings > Recording as a user does, and saves.</summary>
        static void SetEncoder(MainForm form, int encoder, Action<FormRecSettings> more = null)
        {
            // The handler is registered before the Recording menu click that opens the dialog.
            // Lame 128 JointStereo in bitrate mode and Ogg 96 are set first, so the optional
            // callback can override them before OK saves. Encoder index 0 shows as Lame, 1 needs
            // oggenc2.exe, and 2 is Custom.
            When<FormRecSettings>(dialog =>
            {
                Get<ComboBox>(dialog, "cbEncoder").SelectedIndex = encoder;
                Get<ComboBox>(dialog, "cbLameBitrate").SelectedItem = "128";
                Get<ComboBox>(dialog, "cbLameMode").SelectedItem = "JointStereo";
                Get<RadioButton>(dialog, "rbBitrate").Checked = true;
                Get<ComboBox>(dialog, "cbOggBitrate").SelectedItem = "96";
                if (more != null) more(dialog);
                Get<Button>(dialog, "buttOk").PerformClick();
            });
            Click(form, "mnuRecording_Click");
        }

        /// <summary>
        /// Directory.GetFiles does not recurse, so files in subfolders such as "old" are left out.
        /// The names are sorted so comparisons don't depend on directory order.
        /// </summary>
        static string[] Recorded() { return Directory.GetFiles(RecDir).Select(Path.GetFileName).OrderBy(f => f).ToArray(); }

        [Fact]
        public void LameRecordsTheStreamAndSplitStartsAFileForEachTrack()
        {
            Ui(() =>
            {
                MainForm form = Start();
                SetEncoder(form, 0);
                Get<Button>(form, "buttStation1").PerformClick();
                Playing(form);
                Click(form, "buttExtend_Click");
                Assert.Equal("Encoder: Lame", Get<Label>(form, "lblEncoder").Text);

                // With split on, the first file is named "Artist - Title.mp3" from the current
                // metadata.
                Get<CheckBox>(form, "cbSplitRecording").Checked = true;
                Click(form, "buttStartRecord_Click");
                Assert.True(Get<Record>(form, "record").Recording);
                Pump(() => Recorded().SequenceEqual(new[] { "The Pebbles - Stone Road.mp3" }));
                // Update ticks with 300 ms waits run until a second file appears, with 15000
                // passed to Pump; the track change names it after the next track.
                Pump(() => { Click(form, "updateTimer_Tick"); Wait(300); return Recorded().Length == 2; }, 15000);
                Assert.Contains("Quarry Kings - Heavy Lifting.mp3", Recorded());
                // Recording goes on for another 1.5 s, so the second file holds audio before it
                // stops.
                Wait(1500);
                Click(form, "buttStopRecord_Click");
                Assert.False(Get<Record>(form, "record").Recording);

                foreach (string file in Directory.GetFiles(RecDir))
                {
                    byte[] mp3 = File.ReadAllBytes(file);
                    Assert.True(mp3.Length > 4000, file + " holds " + mp3.Length + " bytes");
                    // Each file must exceed 4000 bytes and start with 0xFF, the first byte of an
                    // MPEG audio frame sync.
                    Assert.Equal(0xFF, mp3[0]);
                }
                Stop(form);
            });
        }

        [Fact]
        public void RecordingSaysWhatIsMissingAndOggRecordsOnceItsThere()
        {
            Ui(() =>
            {
                MainForm form = Start();
                var answers = Answers();
                // Answers keeps every message shown, so each check reads the most recent one with
                // Last.
                Click(form, "buttStartRecord_Click");
                Assert.Equal("There is no stream to record.", answers.Last());

                Get<Button>(form, "buttStation3").PerformClick();
                Playing(form);
                // With settings missing, start-record opens the settings dialog; cancelling it
                // gives the "set all recorder settings" message.
                When<FormRecSettings>(dialog => dialog.DialogResult = DialogResult.Cancel);
                Click(form, "buttStartRecord_Click");
                Assert.Equal("Please set all recorder settings first", answers.Last());

                // Custom chosen with no custom encoder defined gives its own message.
                SetEncoder(form, 2);
                When<FormRecSettings>(dialog => dialog.DialogResult = DialogResult.Cancel);
                Click(form, "buttStartRecord_Click");
                Assert.Equal("Could not get custom encoder, please check your settings.", answers.Last());

                SetEncoder(form, 1);
                string ogg = Path.Combine(Encoders, "oggenc2.exe");
                // With Ogg chosen and oggenc2.exe removed from Encoders, start-record names the
                // missing file and does not record.
                File.Delete(ogg);
                Click(form, "buttStartRecord_Click");
                Assert.Equal("Please put oggenc2.exe in the encoders folder.", answers.Last());
                Assert.False(Get<Record>(form, "record").Recording);

                // The system oggenc is linked under the expected name. A second start while
                // recording only reports that a recording is already running.
                Link("/usr/bin/oggenc", "oggenc2.exe");
                Click(form, "buttStartRecord_Click");
                Click(form, "buttStartRecord_Click");
                Assert.Equal("You are already recording this stream.", answers.Last());
                Wait(2000);
                Click(form, "buttStopRecord_Click");
                string file = Directory.GetFiles(RecDir).Single();
                // The single file is Ogg: it is named with the station followed by " - ", and its
                // first four bytes are "OggS".
                Assert.EndsWith(".ogg", file);
                Assert.StartsWith("Blue Note Lounge - ", Path.GetFileName(file));
                Assert.Equal("OggS", System.Text.Encoding.ASCII.GetString(File.ReadAllBytes(file), 0, 4));
                Stop(form);
            });
        }

        [Fact]
        public void CustomEncodersAreSavedReadBackAndRecordInTheirSampleSize()
        {
            Ui(() =>
            {
                MainForm form = Start();
                // The custom encoder is added with sox writing WAV to %o% and sample-data index 2.
                // It is then edited to index 0, which the dialog labels "8 bit".
                SetEncoder(form, 2, dialog =>
                {
                    When<FormCustomEncoder>(custom =>
                    {
                        Get<TextBox>(custom, "txtName").Text = "sox";
                        Get<TextBox>(custom, "txtPath").Text = "/usr/bin/sox";
                        Get<TextBox>(custom, "txtArguments").Text = "-t wav - %o%";
                        Get<TextBox>(custom, "txtExtension").Text = ".wav";
                        Get<ComboBox>(custom, "cbSampleData").SelectedIndex = 2;
                        custom.DialogResult = DialogResult.OK;
                    });
                    Click(dialog, "buttAddCustom_Click");
                    When<FormCustomEncoder>(custom =>
                    {
                        Get<ComboBox>(custom, "cbSampleData").SelectedIndex = 0;
                        custom.DialogResult = DialogResult.OK;
                    });
                    Click(dialog, "buttEditCustom_Click");
                    Assert.Equal("8 bit", Get<Label>(dialog, "lblOutputsampleData").Text);
                });
                Assert.Equal("Encoder: Custom", Get<Label>(form, "lblEncoder").Text);

                // A FormRecSettings built without being shown reads back the saved settings,
                // including the Lame values that SetEncoder set.
                var settings = new FormRecSettings(form);
                Assert.Equal("Custom", settings.Encoder);
                Assert.Equal("/usr/bin/sox", settings.CustomEncoder.ExecutablePath);
                Assert.Equal(2, settings.OutputSampleDataFlag);
                Assert.Equal(".wav", settings.Outfile_ext);
                Assert.Equal(128, settings.Lame_bitrate);
                Assert.Equal(EncoderLAME.LAMEMode.JointStereo, settings.Lame_mode);

                Get<Button>(form, "buttStation2").PerformClick();
                Playing(form);
                Click(form, "buttStartRecord_Click");
                Wait(1500);
                Click(form, "buttStopRecord_Click");
                byte[] wav = File.ReadAllBytes(Directory.GetFiles(RecDir).Single());
                // Bytes 34–35 of a canonical WAV header hold the bits per sample, which must be 8.
                // 1.5 s of recording must give more than 20000 bytes.
                Assert.Equal(8, BitConverter.ToInt16(wav, 34));
                Assert.True(wav.Length > 20000);

                // Deleting through this unshown settings object clears its CustomEncoder.
                Click(settings, "buttDeleteCustom_Click");
                Assert.Null(settings.CustomEncoder);
                Stop(form);

                // The encoder chosen in the list is the one the dialog gives, and its extension is
                // kept when a custom encoder before the saved one is deleted.
                SetEncoder(form, 2, dialog =>
                {
                    When<FormCustomEncoder>(custom =>
                    {
                        Get<TextBox>(custom, "txtName").Text = "au";
                        Get<TextBox>(custom, "txtExtension").Text = ".au";
                        custom.DialogResult = DialogResult.OK;
                    });
                    Click(dialog, "buttAddCustom_Click");
                    // After Add, the dialog hands back the encoder just added.
                    Assert.Equal("au", dialog.CustomEncoder.Name);
                });
                settings = new FormRecSettings(form);
                // The custom encoder at index 0 is deleted. Lame is then chosen and Custom again,
                // and the extension must still be the saved encoder's ".au".
                Get<ComboBox>(settings, "cbCustomEncoder").SelectedIndex = 0;
                Click(settings, "buttDeleteCustom_Click");
                Get<ComboBox>(settings, "cbEncoder").SelectedIndex = 0;
                Get<ComboBox>(settings, "cbEncoder").SelectedIndex = 2;
                Assert.Equal(".au", settings.Outfile_ext);

                // An unreadable saved choice leaves none chosen.
                File.WriteAllText(Config("record.xml"), File.ReadAllText(Config("record.xml")).Replace("<custom_encoder_index>1<", "<custom_encoder_index>x<"));
                Assert.Null(new FormRecSettings(form).CustomEncoder);
            });
        }

        [Fact]
        public void MyRecordingsPlaysRenamesAndDeletesWhileTheRadioIsMuted()
        {
            Ui(() =>
            {
                MainForm form = Start();
                // Before the first recording there is no folder: the list is empty, the playback
                // buttons are disabled, and no error reaches the UI thread's handler.
                Exception error = null;
                // Errors raised while the empty recordings window opens would reach
                // Application.ThreadException. The handler is removed right after the window
                // closes.
                System.Threading.ThreadExceptionEventHandler report = (s, e) => error = e.Exception;
                Application.ThreadException += report;
                bool emptyAndDisabled = false;
                When<Recordings>(dialog =>
                {
                    emptyAndDisabled = Get<ListView>(dialog, "lvFiles").Items.Count == 0 && !Get<Panel>(dialog, "pnlPlaybackControls").Enabled;
                    dialog.Close();
                });
                Click(form, "mnuMyRecordings_Click");
                Application.ThreadException -= report;
                Assert.Null(error);
                Assert.True(emptyAndDisabled);

                Directory.CreateDirectory(Path.Combine(RecDir, "old"));
                // sox makes a 3-second mono 440 Hz sine file. The list then holds a.ogg and the
                // mp3 from the "old" subfolder, but not c.txt.
                System.Diagnostics.Process.Start("sox", "-n -r 44100 -c 1 " + Path.Combine(RecDir, "a.ogg") + " synth 3 sine 440").WaitForExit();
                File.Copy(Path.Combine(Dir, "loop.mp3"), Path.Combine(RecDir, "old", "quarry.mp3"));
                File.WriteAllText(Path.Combine(RecDir, "c.txt"), "no recording");
                var answers = Answers();
                bool mutedWhileOpen = false;

                When<Recordings>(dialog =>
                {
                    // The radio is muted only while the recordings window is open and is unmuted
                    // once it closes.
                    mutedWhileOpen = Radio(form).IsMuted;
                    var list = Get<ListView>(dialog, "lvFiles");
                    Assert.Equal(new[] { "a.ogg", "quarry.mp3" }, list.Items.Cast<ListViewItem>().Select(i => i.Text));
                    list.Items[0].Selected = true;
                    Get<Button>(dialog, "buttPlay").PerformClick();
                    // bassStream is the window's own playback handle. A position above 0 means it
                    // plays, and chans 1 matches the mono file.
                    int stream = Get<int>(dialog, "bassStream");
                    Pump(() => Bass.BASS_ChannelGetPosition(stream) > 0);
                    var info = new BASS_CHANNELINFO();
                    Bass.BASS_ChannelGetInfo(stream, info);
                    Assert.Equal(1, info.chans);
                    // After pause the position holds still for 400 ms; stop sets the handle back
                    // to 0.
                    Get<Button>(dialog, "buttPause").PerformClick();
                    long paused = Bass.BASS_ChannelGetPosition(stream);
                    Wait(400);
                    Assert.Equal(paused, Bass.BASS_ChannelGetPosition(stream));
                    Get<Button>(dialog, "buttStop").PerformClick();
                    Assert.Equal(0, Get<int>(dialog, "bassStream"));

                    // F2 as the toolkit delivers it edits the selected file, not "quarry.mp3".
                    foreach (int message in new[] { 0x100, 0x101 })
                        Call(list, "WndProc", Message.Create(list.Handle, message, (IntPtr)Keys.F2, IntPtr.Zero));
                    // item_control, edit_item and edit_text_box belong to the toolkit's in-place
                    // label editor; EndEdit commits the typed name, and the rename shows in the
                    // list.
                    object items = Get<object>(list, "item_control");
                    Assert.Equal("a.ogg", Get<ListViewItem>(items, "edit_item").Text);
                    Get<TextBox>(items, "edit_text_box").Text = "renamed.ogg";
                    Call(items, "EndEdit", Get<ListViewItem>(items, "edit_item"));
                    Assert.Equal(new[] { "renamed.ogg", "quarry.mp3" }, list.Items.Cast<ListViewItem>().Select(i => i.Text));
                    list.Items[0].Selected = true;
                    // Delete on the renamed file asks for confirmation, which Answers records, and
                    // leaves one item in the list.
                    Call(dialog, "lvFiles_KeyUp", list, new KeyEventArgs(Keys.Delete));
                    Assert.Single(list.Items);
                    dialog.Close();
                });
                Click(form, "mnuMyRecordings_Click");

                Assert.True(mutedWhileOpen);
                Assert.False(Radio(form).IsMuted);
                Assert.StartsWith("Are you sure you want to delete file", answers.Single());
                // Only c.txt remains at the top level; the mp3 in "old" is untouched.
                Assert.Equal(new[] { "c.txt" }, Recorded());
                Assert.True(File.Exists(Path.Combine(RecDir, "old", "quarry.mp3")));
            });
        }

        [Fact]
        public void RecordingFolderAndRecordingsAreHandedToTheDesktopsOpener()
        {
            Ui(() =>
            {
                // A shell script named xdg-open writes its first argument to the log. It is put
                // first on PATH, which the finally block restores.
                string bin = Path.Combine(Dir, "fakebin"), log = Path.Combine(Dir, "opened.log");
                Directory.CreateDirectory(bin);
                File.WriteAllText(Path.Combine(bin, "xdg-open"), "#!/bin/sh\necho \"$1\" > " + log + "\n");
                System.Diagnostics.Process.Start("chmod", "+x " + Path.Combine(bin, "xdg-open")).WaitForExit();
                string path = Environment.GetEnvironmentVariable("PATH");
                Environment.SetEnvironmentVariable("PATH", bin + ":" + path);
                // The log is deleted first, so the waits only see what this run writes.
                File.Delete(log);
                try
                {
                    MainForm form = Start();
                    Click(form, "mnuOpenRecordingFolder_Click");
                    // Opening the folder creates RecDir when it does not exist yet.
                    Assert.True(Directory.Exists(RecDir));
                    Pump(() => File.Exists(log) && File.ReadAllText(log).Trim() == RecDir);

                    File.Copy(Path.Combine(Dir, "loop.mp3"), Path.Combine(RecDir, "a.mp3"));
                    When<Recordings>(dialog =>
                    {
                        Get<ListView>(dialog, "lvFiles").Items[0].Selected = true;
                        Click(dialog, "mnuOpen_Click");
                        dialog.Close();
                    });
                    Click(form, "mnuMyRecordings_Click");
                    // "//" is collapsed before the path is compared.
                    Pump(() => File.ReadAllText(log).Trim().Replace("//", "/") == Path.Combine(RecDir, "a.mp3"));
                }
                finally
                {
                    Environment.SetEnvironmentVariable("PATH", path);
                }
            });
        }
    }
}
