// Stand-in for BASS's encoder add-on (Un4seen.Bass.AddOn.Enc): runs an encoder program and feeds
// the channel's decoded PCM to its standard input, after a WAV header.
using System;
using System.Diagnostics;
using System.IO;

namespace Un4seen.Bass.AddOn.Enc
{
    public static class BassEnc
    {
        public const int BASS_ENCODE_NOHEAD = 1;

        /// <summary>
        /// flags: BASS_ENCODE_NOHEAD, and 2, 4 or 6 for 8, 16 or 24 bit samples (16 otherwise).
        /// Returns an encoder handle, or 0 when the program can't start.
        /// </summary>
        public static int BASS_Encode_Start(int handle, string commandLine, int flags, object proc, int user)
        {
            // The proc and user arguments are ignored, so the encoder's output is never handed to
            // a callback, unlike BASSenc, which passes the encoded data to proc when one is given.
            Channel c = Channel.Get(handle);
            if (c == null) return 0;
            if (Path.DirectorySeparatorChar != '\\') commandLine = commandLine.Replace('\\', Path.DirectorySeparatorChar);
            commandLine = commandLine.Trim();
            string program, arguments;
            if (commandLine.StartsWith("\""))
            {
                int end = commandLine.IndexOf('"', 1);
                program = commandLine.Substring(1, end - 1);
                arguments = commandLine.Substring(end + 1);
            }
            else
            {
                int space = commandLine.IndexOf(' ');
                program = space < 0 ? commandLine : commandLine.Substring(0, space);
                arguments = space < 0 ? string.Empty : commandLine.Substring(space + 1);
            }
            int bits = (flags & 6) == 2 ? 8 : (flags & 6) == 6 ? 24 : 16;
            try
            {
                var e = new EncoderProcess(program, arguments.Trim(), bits, c);
                if ((flags & BASS_ENCODE_NOHEAD) == 0) e.WriteHeader();
                lock (c.Encoders) c.Encoders.Add(e);
                return e.Id;
            }
            catch (Exception)
            {
                return 0;
            }
        }

        public static int BASS_Encode_IsActive(int handle)
        {
            Channel c = Channel.Get(handle);
            if (c == null) return 0;
            lock (c.Encoders) return c.Encoders.Exists(e => !e.Exited) ? 1 : 0;
        }

        public static bool BASS_Encode_Stop(int handle)
        {
            // This takes a channel handle and stops all of its encoders. BASSenc also accepts an
            // encoder handle, to stop just that one encoder.
            Channel c = Channel.Get(handle);
            if (c == null) return false;
            foreach (var e in c.Encoders.ToArray()) e.Stop();
            return true;
        }
    }

    /// <summary>An encoder program fed with PCM on its standard input.</summary>
    internal class EncoderProcess
    {
        static int nextId = 1;
        public readonly int Id = nextId++;
        readonly Process process;
        readonly Stream input;
        readonly int bits;
        readonly Channel channel;

        public EncoderProcess(string program, string arguments, int bits, Channel channel)
        {
            this.bits = bits;
            this.channel = channel;
            process = Process.Start(new ProcessStartInfo(program, arguments) { UseShellExecute = false, RedirectStandardInput = true });
            input = process.StandardInput.BaseStream;
        }

        public bool Exited { get { return process.HasExited; } }

        public void WriteHeader()
        {
            int blockAlign = channel.Chans * bits / 8;
            var w = new BinaryWriter(new MemoryStream());
            w.Write("RIFF".ToCharArray()); w.Write(-1); w.Write("WAVEfmt ".ToCharArray());
            w.Write(16); w.Write((short)1); w.Write((short)channel.Chans); w.Write(channel.Frequency);
            w.Write(channel.Frequency * blockAlign); w.Write((short)blockAlign); w.Write((short)bits);
            w.Write("data".ToCharArray()); w.Write(-1);
            Send(((MemoryStream)w.BaseStream).ToArray());
        }

        public void Write(short[] pcm)
        {
            var data = new byte[pcm.Length * bits / 8];
            for (int i = 0; i < pcm.Length; i++)
            {
                if (bits == 8) data[i] = (byte)((pcm[i] >> 8) + 128);
                else if (bits == 16) { data[2 * i] = (byte)pcm[i]; data[2 * i + 1] = (byte)(pcm[i] >> 8); }
                else { data[3 * i] = 0; data[3 * i + 1] = (byte)pcm[i]; data[3 * i + 2] = (byte)(pcm[i] >> 8); }
            }
            Send(data);
        }

        void Send(byte[] data)
        {
            try { input.Write(data, 0, data.Length); input.Flush(); } catch (IOException) { }
        }

        public void Stop()
        {
            lock (channel.Encoders) channel.Encoders.Remove(this);
            try { input.Close(); } catch (IOException) { }
            process.WaitForExit(10000);
        }
    }
}
