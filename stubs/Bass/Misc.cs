// Stand-in for Un4seen.Bass.Misc: the LAME encoder wrapper, a preamp DSP and the spectrum
// renderer (plain: bars or a line drawn from the levels of the channel's latest PCM).
using System;
using System.Drawing;
using System.IO;
using Un4seen.Bass.AddOn.Enc;

namespace Un4seen.Bass.Misc
{
    public abstract class BaseEncoder
    {
        public enum BITRATE
        {
            kbps_8 = 8, kbps_16 = 16, kbps_24 = 24, kbps_32 = 32, kbps_40 = 40, kbps_48 = 48, kbps_56 = 56,
            kbps_64 = 64, kbps_80 = 80, kbps_96 = 96, kbps_112 = 112, kbps_128 = 128, kbps_144 = 144,
            kbps_160 = 160, kbps_192 = 192, kbps_224 = 224, kbps_256 = 256, kbps_320 = 320
        }

        protected readonly int channel;
        int encoderHandle;

        protected BaseEncoder(int channel) { this.channel = channel; }

        public string EncoderDirectory { get; set; }
        public string InputFile { get; set; }
        public string OutputFile { get; set; }
        public abstract bool EncoderExists { get; }
        protected abstract string CommandLine { get; }

        /// <summary>Runs the command line on the channel's PCM; InputFile null means the channel.</summary>
        public bool Start(object proc, int user)
        {
            encoderHandle = BassEnc.BASS_Encode_Start(channel, CommandLine, 0, proc, user);
            return encoderHandle != 0;
        }

        public bool Stop()
        {
            if (encoderHandle == 0) return false;
            encoderHandle = 0;
            return BassEnc.BASS_Encode_Stop(channel);
        }
    }

    public class EncoderLAME : BaseEncoder
    {
        public enum LAMEMode { Default, DualMono, ForcedJointStereo, JointStereo, Mono, Stereo }
        public enum LAMEQuality { None, Q0, Q1, Q2, Q3, Q4, Q5, Q6, Q7, Q8, Q9, Quality, Speed }

        public EncoderLAME(int channel) : base(channel) { }

        public int LAME_Bitrate { get; set; }
        public LAMEQuality LAME_Quality { get; set; }
        public LAMEMode LAME_Mode { get; set; }

        public override bool EncoderExists
        {
            get { return File.Exists(Path.Combine(EncoderDirectory ?? string.Empty, "lame.exe")); }
        }

        protected override string CommandLine
        {
            get
            {
                string args = string.Empty;
                if (LAME_Bitrate > 0) args += " -b " + LAME_Bitrate;
                if (LAME_Quality == LAMEQuality.Quality) args += " -h";
                else if (LAME_Quality == LAMEQuality.Speed) args += " -f";
                else if (LAME_Quality != LAMEQuality.None) args += " -q " + ((int)LAME_Quality - 1);
                string[] modes = { null, "d", "f", "j", "m", "s" };
                if (LAME_Mode != LAMEMode.Default) args += " -m " + modes[(int)LAME_Mode];
                string input = InputFile == null ? "-" : "\"" + InputFile + "\"";
                return string.Format("\"{0}\"{1} {2} \"{3}\"", Path.Combine(EncoderDirectory ?? string.Empty, "lame.exe"), args, input, OutputFile);
            }
        }
    }

    /// <summary>Preamp gain on a channel; its value is kept while started.</summary>
    public class DSP_Gain
    {
        /// <summary>
        /// The channel and priority are ignored, and Start and Stop do nothing, so Gain_dBV is only
        /// kept and never applied to samples. Bass.Net's DSP_Gain scales the channel's audio by
        /// that gain.
        /// </summary>
        public DSP_Gain(int channel, int priority) { }

        public double Gain_dBV { get; set; }

        public void Start() { }
        public void Stop() { }
    }

    public class Visuals
    {
        public Bitmap CreateSpectrum(int handle, int width, int height, Color color1, Color color2, Color background, bool linear, bool fullSpectrum, bool highQuality)
        {
            // The linear, fullSpectrum and highQuality arguments are ignored. Bars show the peak
            // levels of slices of the latest PCM, not an FFT spectrum as Bass.Net's Visuals draws.
            return Draw(handle, width, height, color1, color2, background, 1, 0, false);
        }

        public Bitmap CreateSpectrumLine(int handle, int width, int height, Color color1, Color color2, Color background, int lineWidth, int distance, bool linear, bool fullSpectrum, bool highQuality)
        {
            return Draw(handle, width, height, color1, color2, background, lineWidth, distance, false);
        }

        public Bitmap CreateSpectrumWave(int handle, int width, int height, Color color1, Color color2, Color background, int lineWidth, bool linear, bool fullSpectrum, bool highQuality)
        {
            return Draw(handle, width, height, color1, color2, background, lineWidth, 0, true);
        }

        /// <summary>Bars (or a line) of the peak level of each slice of the latest PCM.</summary>
        static Bitmap Draw(int handle, int width, int height, Color color1, Color color2, Color background, int lineWidth, int distance, bool wave)
        {
            Channel c = Channel.Get(handle);
            short[] pcm = c == null ? null : c.LastPcm;
            if (pcm == null || width < 1 || height < 1) return null;
            var bmp = new Bitmap(width, height);
            using (Graphics g = Graphics.FromImage(bmp))
            {
                g.Clear(background);
                int step = Math.Max(1, lineWidth + distance), count = Math.Max(1, width / step);
                int slice = Math.Max(1, pcm.Length / count);
                Point last = new Point(0, height);
                for (int i = 0; i < count && i * slice < pcm.Length; i++)
                {
                    int peak = 0;
                    for (int j = i * slice; j < Math.Min(pcm.Length, (i + 1) * slice); j++) peak = Math.Max(peak, Math.Abs((int)pcm[j]));
                    int h = peak * height / 32768;
                    Color color = h > height * 3 / 4 ? color2 : color1;
                    if (wave)
                    {
                        var p = new Point(i * step, height - h);
                        using (var pen = new Pen(color, lineWidth)) g.DrawLine(pen, last, p);
                        last = p;
                    }
                    else using (var brush = new SolidBrush(color)) g.FillRectangle(brush, i * step, height - h, lineWidth, h);
                }
            }
            return bmp;
        }
    }
}
