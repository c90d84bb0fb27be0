/*
 * Drives the FormEQ window and the Equalizer2 control, then reads each band's gain back from the
 * peaking-EQ parameters BassFx keeps per band index for a stream. Covered are: presets, preamp and
 * the on/off switch reaching the playing stream and holding across a station change; arrow-key
 * stepping of a slider within its range; equalizer settings and a menu flag surviving a save and a
 * restart; and the equalizer window docking under and snapping to the main window.
 */
using System.Drawing;
using System.IO;
using System.Windows.Forms;
using Un4seen.Bass;
using Un4seen.Bass.AddOn.Fx;
using Un4seen.Bass.Misc;
using Webradio2.Equalizer;
using Xunit;
using static Webradio2.Tests.App;

namespace Webradio2.Tests
{
    /// <summary>The equalizer window and control, settings kept between runs, sticky windows.</summary>
    public class EqualizerTests
    {
        /// <summary>
        /// Asserting the call's result fails the test when no peaking EQ was set on the stream. A
        /// band never stored reads 0, because the object is then left as it was built.
        /// </summary>
        static float Band(int stream, int band)
        {
            var eq = new BASS_FX_DSPPEAKEQ { lBand = band };
            Assert.True(BassFx.BASS_FX_DSP_GetParameters(stream, eq));
            return eq.fGain;
        }

        [Fact]
        public void PresetsPreampAndOnOffReachTheStreamsDsp()
        {
            Ui(() =>
            {
                MainForm form = Start();
                Get<Button>(form, "buttStation1").PerformClick();
                Playing(form);
                // Reading GetStream only after loadThread has ended ties the checks to the stream
                // that load set up.
                Pump(() => !Get<System.Threading.Thread>(form, "loadThread").IsAlive);
                int stream = Radio(form).GetStream;
                var eq = Get<FormEQ>(form, "frmEQ");
                Click(form, "mnuEqualizer_Click");
                Assert.True(eq.Visible);

                // FormEQ's Rock preset has one-decimal gains (4.8 and -5.1 dB), compared to three
                // places, and band 6 is centred at 2000 Hz.
                Call(eq, "ToolStripMenuItem_Click", Get<ToolStripMenuItem>(eq, "rockToolStripMenuItem"), System.EventArgs.Empty);
                Assert.Equal(4.8f, Band(stream, 0), 3);
                Assert.Equal(-5.1f, Band(stream, 3), 3);
                var band6 = new BASS_FX_DSPPEAKEQ { lBand = 6 };
                BassFx.BASS_FX_DSP_GetParameters(stream, band6);
                Assert.Equal(2000f, band6.fCenter);

                Get<EQSlider>(eq, "PreampSlider").Value = 6;
                Assert.Equal(6.0, Get<DSP_Gain>(eq, "_gain").Gain_dBV);

                // Off flattens the bands at once, and a slider moved while off changes no band.
                // Back on, the slider's 100 reaches band 0 as 10 dB, so a slider value v means
                // v/10 dB.
                Click(eq, "pbOnOff_Click");
                Assert.False(eq.EQRunning);
                Assert.Equal(0f, Band(stream, 0));
                Get<EQSlider>(eq, "eqSlider1").Value = 100;
                Assert.Equal(0f, Band(stream, 0));
                Click(eq, "pbOnOff_Click");
                Assert.Equal(10f, Band(stream, 0), 3);

                // Off stays off through a preset and a new station; on again gives the preset.
                System.Action<int> flat = s => { for (int band = 0; band < 10; band++) Assert.Equal(0f, Band(s, band)); };
                Click(eq, "pbOnOff_Click");
                Call(eq, "ToolStripMenuItem_Click", Get<ToolStripMenuItem>(eq, "popToolStripMenuItem"), System.EventArgs.Empty);
                flat(stream);
                Get<Button>(form, "buttStation2").PerformClick();
                Pump(() => !Get<System.Threading.Thread>(form, "loadThread").IsAlive);
                stream = Radio(form).GetStream;
                flat(stream);
                Click(eq, "pbOnOff_Click");
                // Pop's -1.3 and 4.8 dB land on the new station's stream, so the preset chosen
                // while off was kept.
                Assert.Equal(-1.3f, Band(stream, 0), 3);
                Assert.Equal(4.8f, Band(stream, 3), 3);

                // Assigned, the state is taken as it is.
                eq.EQRunning = false;
                Assert.False(eq.EQRunning);
                flat(stream);
                eq.EQRunning = true;
                Assert.True(eq.EQRunning);
                Assert.Equal(-1.3f, Band(stream, 0), 3);
                Stop(form);
            });
        }

        [Fact]
        public void ArrowKeysMoveASliderWithinItsRangeAndReachTheBand()
        {
            Ui(() =>
            {
                var eq = new FormEQ();
                int stream = Bass.BASS_StreamCreateFile(Path.Combine(Dir, "loop.mp3"), 0, 0, 0);
                eq.InitEQ(stream);
                var slider = Get<EQSlider>(eq, "eqSlider3");

                // Up ends at 10, which is 1 dB on band index 2 (eqSlider3). PageDown then goes
                // from 10 to -15, a step of 25.
                Call(eq, "eqSlider_KeyUp", slider, new KeyEventArgs(Keys.Up));
                Assert.Equal(10, slider.Value);
                Assert.Equal(1f, Band(stream, 2), 3);
                Call(eq, "eqSlider_KeyUp", slider, new KeyEventArgs(Keys.PageDown));
                Assert.Equal(-15, slider.Value);
                // From 145, PageUp stops at 150, the top of the range, which is 15 dB. Left at the
                // top leaves 150.
                slider.Value = 145;
                Call(eq, "eqSlider_KeyUp", slider, new KeyEventArgs(Keys.PageUp));
                Assert.Equal(150, slider.Value);
                Assert.Equal(15f, Band(stream, 2), 3);
                Call(eq, "eqSlider_KeyUp", slider, new KeyEventArgs(Keys.Left));
                Assert.Equal(150, slider.Value);
                Bass.BASS_StreamFree(stream);
            });
        }

        [Fact]
        public void SettingsSavedAtCloseComeBackAtTheNextStart()
        {
            Ui(() =>
            {
                MainForm form = Start();
                form.MSNMenuItem = true;
                form.EQvalues = "48;29;-36;-51;-25;25;55;67;67;67";
                form.EQGain = 7;
                // One click turns the equalizer off, so it was on after Start. The off state must
                // then survive the restart.
                Click(Get<FormEQ>(form, "frmEQ"), "pbOnOff_Click");
                Assert.False(form.EQOn);
                Get<SettingsIO>(form, "settings").SaveSettings(form);
                form.Dispose();

                MainForm next = Start();
                Assert.True(next.MSNMenuItem);
                Assert.False(next.EQOn);
                Assert.Equal(7f, next.EQGain);
                Assert.Equal("48;29;-36;-51;-25;25;55;67;67;67", next.EQvalues);

                // Turned back on and saved again, a third start reads EQOn true, so the flag is
                // stored both ways.
                Click(Get<FormEQ>(next, "frmEQ"), "pbOnOff_Click");
                Get<SettingsIO>(next, "settings").SaveSettings(next);
                Assert.True(Start().EQOn);
            });
        }

        [Fact]
        public void WindowsSnapTogetherAndTheEqualizerFollowsTheMainWindow()
        {
            Ui(() =>
            {
                MainForm form = Start();
                form.Location = new Point(100, 100);
                var eq = Get<FormEQ>(form, "frmEQ");
                Click(form, "mnuEqualizer_Click");
                // Opening the equalizer docks it flush under the main window, with the left edges
                // aligned.
                Assert.Equal(new Point(100, 100 + form.Height), eq.Location);

                // Moving the main window by 30 and 20 pixels moves the docked equalizer by the
                // same amounts.
                form.Location = new Point(130, 120);
                Assert.Equal(new Point(130, 120 + form.Height), eq.Location);

                // Dropped 6 pixels right of and 4 below the main window's top-right corner, the
                // equalizer snaps exactly to that corner.
                eq.Location = new Point(form.Right + 6, form.Top + 4);
                Assert.Equal(new Point(form.Right, form.Top), eq.Location);
            });
        }

        [Fact]
        public void Equalizer2PresetsAndSlidersSetTheBandsAndRaiseValueChanged()
        {
            Ui(() =>
            {
                var host = new Form();
                var control = new Equalizer2();
                host.Controls.Add(control);
                host.Show();
                // A 48 kHz stream: the bands are set up for its own rate.
                string ogg = Path.Combine(Dir, "48k.ogg");
                // sox writes a 1 s, 440 Hz mono sine at 48000 Hz, so the test needs sox on the
                // path.
                System.Diagnostics.Process.Start("sox", "-n -r 48000 -c 1 " + ogg + " synth 1 sine 440").WaitForExit();
                int stream = Bass.BASS_StreamCreateFile(ogg, 0, 0, 0);
                Bass.BASS_ChannelPlay(stream, false);
                var info = new BASS_CHANNELINFO();
                // The pump waits until BASS reports the stream's rate as 48000 before InitEQ sets
                // up the bands.
                Pump(() => Bass.BASS_ChannelGetInfo(stream, info) && info.freq == 48000);
                int changes = 0;
                control.ValueChanged += (sender, e) => changes++;

                Assert.True(control.InitEQ(stream));
                var band6 = new BASS_FX_DSPPEAKEQ { lBand = 6 };
                BassFx.BASS_FX_DSP_GetParameters(stream, band6);
                // lFreq follows the stream's 48000 Hz, not the field's default of 44100.
                Assert.Equal(48000, band6.lFreq);
                Assert.Equal(2000f, band6.fCenter);
                // Equalizer2's Rock uses whole decibels (4 and -4) and raises ValueChanged once
                // for each of the ten bands.
                control.EQSetting = Equalizer2.EQSettings.Rock;
                Assert.Equal(4f, Band(stream, 0), 3);
                Assert.Equal(-4f, Band(stream, 3), 3);
                Assert.Equal(10, changes);
                control.EQSetting = Equalizer2.EQSettings.Pop;
                Assert.Equal(-1f, Band(stream, 0), 3);

                // EQ10_Value counts tenths of a decibel, so -85 gives -8.5 dB on band index 9 and
                // the label shows -8.5.
                control.EQ10_Value = -85;
                Assert.Equal(-8.5f, Band(stream, 9), 3);
                Assert.Equal("-8.5", Get<Label>(control, "EQValue10").Text);
                Assert.True(control.resetEQ());
                Assert.Equal(0f, Band(stream, 9));
                Bass.BASS_StreamFree(stream);
            });
        }
    }
}
