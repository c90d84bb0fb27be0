/*
 * Drives playback of internet radio streams through the BASS library. InitBass and InitAddons set
 * up the output device and plugins; LoadStation then resolves a URL into a playlist with the PLS,
 * ASX and M3U parsers and hands entries to Play. Play creates the stream, applies the proxy saved
 * by FormProxy, waits for the buffer and starts output. Playlist position, the stream handle,
 * volume, mute and status are shared fields that the navigation, volume and status members read
 * and update.
 */
#region Using directives

using System;
using System.IO;

using System.Windows.Forms;
using Un4seen.Bass;

using System.Runtime.InteropServices;

using Webradio2.Playlists;
using System.Drawing;
using Webradio2.Properties;
#endregion

namespace Webradio2
{
	/// <summary>
	/// Summary description for RadioBass.
	/// </summary>
    class RadioBass
    {
        #region BassStuff

        #region Variables

        /// <summary>
        /// Checked by InitBass before any BASS call; the application exits if the library is
        /// absent.
        /// </summary>
        private readonly string bassDllPath = string.Format("{0}\\bass.dll", Application.StartupPath);
        private readonly string addonDir = string.Format("{0}\\add-ons\\", Application.StartupPath);

        // proxy var
        public IntPtr _myProxyPtr;

        // form vars
        private readonly string err_InitBass = "Can't initialize Bass";
        private readonly string err_SoundDevice = string.Format("Could not initialize default sound device.{0}Trying without sound...", Environment.NewLine);
        private readonly string err_bassMissing = "bass.dll was not found in the application folder.";

        // player vars
        private string[] playlist = new string[] { };
        private int playlistPos = 0;
        /// <summary>
        /// Handle of the current BASS stream: -1 before anything has played, 0 after Stop or a
        /// failed creation.
        /// </summary>
        private int bassStream = -1;
        private string stationUrl = string.Empty;
        /// <summary>
        /// Keeps the URL passed to LoadStation, while stationUrl follows the playlist entry being
        /// played.
        /// </summary>
        private string originalUrl = string.Empty;
        private bool isMuted = false;

        /// <summary>
        /// Remembered level, reapplied by SetVolume after Play starts a stream.
        /// </summary>
        private int currVolume = 50;
        private PlayerStatus playerStatus = PlayerStatus.Stopped;

        // buffering stuff
        private float buffer = 0f;
        /// <summary>
        /// Set while Play waits for the buffer; buffer then holds the percentage shown by
        /// GetStationInfo.
        /// </summary>
        private bool buffering = false;

        #endregion

        #region Control functions
        public void NextInPlaylist()
        {
            GotoNext();
        }

        public PlayerStatus GetPlayerStatus
        {
            get { return playerStatus; }
        }

        /// <summary>
        /// Applies the level to the current stream and returns a matching icon: 0 gives muted, 1 to
        /// 24 low, 25 to 74 medium, 75 to 100 high, and any other value medium. For example, 30
        /// selects medium. While muted, the stored level is left unchanged and the stream is kept
        /// silent.
        /// </summary>
        public Bitmap SetVolume(int volume)
        {
            if (!isMuted)
            {
                currVolume = volume;
                // -1 and -101 leave the stream's frequency and pan as they are; only the volume
                // changes.
                Bass.BASS_ChannelSetAttributes(bassStream, -1, currVolume, -101);

                if (currVolume == 0)
                    return Resources.audio_volume_muted;
                else if (currVolume < 25)
                    return Resources.audio_volume_low;
                else if (currVolume < 75)
                    return Resources.audio_volume_medium;
                else if (currVolume < 101)
                    return Resources.audio_volume_high;
                else
                    return Resources.audio_volume_medium;
            }
            else
            {
                Bass.BASS_ChannelSetAttributes(bassStream, -1, 0, -101);
                return Resources.audio_volume_muted;
            }
        }

        public void ToggleMute()
        {
            if (!isMuted)
            {
                Bass.BASS_ChannelSetAttributes(bassStream, -1, 0, -101);
                isMuted = true;
            }
            else
            {
                // Unmuting only clears the flag; sound returns on the next SetVolume call, which
                // reapplies currVolume.
                isMuted = false;
            }
        }

        public void GotoNext()
        {
            playerStatus = PlayerStatus.Loading;
            if (playlist.Length > 0)
            {
                this.playlistPos++;
                // Wraps from the last entry back to the first; with three entries, position 2
                // advances to 0.
                if (playlistPos == playlist.Length) playlistPos = 0;

                if (!Play(playlist[playlistPos])) playerStatus = PlayerStatus.Stopped;
            }
        }

        public void GotoPrevious()
        {
            playerStatus = PlayerStatus.Loading;
            if (playlist.Length > 0)
            {
                this.playlistPos--;
                // Wraps from the first entry to the last.
                if (playlistPos < 0) playlistPos = playlist.Length - 1;

                if (!Play(playlist[playlistPos])) playerStatus = PlayerStatus.Stopped;
            }
        }

        public int GetPlaylistPos
        {
            get
            {
                // Reported one-based for display.
                return (playlistPos + 1);
            }
        }

        public int GetPlaylistLength
        {
            get
            {
                return (playlist.Length);
            }
        }

        public bool IsMuted
        {
            get { return isMuted; }
        }

        public string GetOriginalUrl
        {
            get
            {
                return originalUrl;
            }
        }

        public StationInfo GetStationInfo
        {
            get
            {
                // Buffering progress takes precedence over the player status.
                if (buffering)
                {
                    return new StationInfo(string.Format("Buffering... {0}%", buffer), string.Empty, string.Empty, string.Empty, 0, string.Empty);
                }
                else
                {
                    if (playerStatus == PlayerStatus.Loading)
                        return new StationInfo("Loading " + stationUrl, string.Empty, string.Empty, string.Empty, 0, string.Empty);
                    else if (playerStatus == PlayerStatus.Stopped)
                        return new StationInfo("Stopped", string.Empty, string.Empty, string.Empty, 0, string.Empty);
                    else
                        return StreamInfo.GetStationInfo(stationUrl, bassStream);
                }
            }
        }

        public int GetStream
        {
            get { return bassStream; }
        }

        public int GetStreamPosition
        {
            // Converts the byte position reported by BASS into whole seconds.
            get { return (int)Un4seen.Bass.Bass.BASS_ChannelBytes2Seconds(bassStream, Un4seen.Bass.Bass.BASS_ChannelGetPosition(bassStream)); }
        }

        public int GetStreamLength
        {
            get { return (int)Un4seen.Bass.Bass.BASS_ChannelBytes2Seconds(bassStream, Un4seen.Bass.Bass.BASS_ChannelGetLength(bassStream)); }
        }
        #endregion

        #region Inits Bass
        public void InitBass()
        {
            if(File.Exists(bassDllPath))
            {
                // initialize default output device
                if (!Un4seen.Bass.Bass.BASS_Init(-1, 44100, Un4seen.Bass.BASSInit.BASS_DEVICE_DEFAULT, 0, null))
                {

                    MessageBox.Show(err_SoundDevice, "Error", MessageBoxButtons.OK, MessageBoxIcon.Error);
                    // Device 0 is the no-sound device, so playback can go on silently.
                    if (!Bass.BASS_Init(0, 44100, BASSInit.BASS_DEVICE_DEFAULT, 0, 0))
                    {
                        MessageBox.Show(this.err_InitBass, "Error", MessageBoxButtons.OK, MessageBoxIcon.Error);
                        Application.Exit();
                    }
                }

                // Turns off BASS's own pre-buffer wait; Play measures the buffer itself and
                // reports its progress.
                Bass.BASS_SetConfig(BASSConfig.BASS_CONFIG_NET_PREBUF, 0);
            }
            else
            {
                MessageBox.Show(this.err_bassMissing, "Error", MessageBoxButtons.OK, MessageBoxIcon.Error);
                Environment.Exit(0);
            }
        }

		/// <summary>
		/// Loads the WMA and AAC plugins from the add-ons folder and sets BASS's ASX and network
		/// playlist options.
		/// </summary>
		public void InitAddons()
		{
			// load AAC and WMA support
				Un4seen.Bass.Bass.BASS_PluginLoad(this.addonDir + "basswma.dll", 0);
				Un4seen.Bass.Bass.BASS_SetConfig(Un4seen.Bass.BASSConfig.BASS_CONFIG_WMA_ASX, 1);
				Un4seen.Bass.Bass.BASS_SetConfig(Un4seen.Bass.BASSConfig.BASS_CONFIG_NET_PLAYLIST, 2);
				Un4seen.Bass.Bass.BASS_PluginLoad(this.addonDir + "bass_aac.dll", 0);

		}
        #endregion

        #region Loads and plays streams

        /// <summary>
        /// Resets the playlist state, then picks a parser by the last three characters of the URL.
        /// If that yields nothing, each parser is tried in turn, and a URL that none of them can
        /// parse is played directly.
        /// </summary>
        public void LoadStation(string url)
        {
            originalUrl = url;
            stationUrl = url;
            playlistPos = 0;
            playlist = new string[] { };
            playerStatus = PlayerStatus.Loading;

            #region PlaylistParsers
            if (stationUrl.Length > 3)
            {
                string extention = stationUrl.Substring(stationUrl.Length - 3).ToLower();
                switch (extention)
                {
                    case "pls":
                        playlist = PLS.ParsePls(stationUrl);
                        break;
                    case "asx":
                        playlist = ASX.ParseASX(stationUrl);
                        break;
                    case "m3u":
                        playlist = Playlists.M3U.ParseM3U(stationUrl);
                        break;
                }
            }
            // Also covers URLs whose ending matched no known type.
            if (playlist.Length == 0) playlist = PLS.ParsePls(stationUrl);
            if (playlist.Length == 0) playlist = ASX.ParseASX(stationUrl);
            if (playlist.Length == 0) playlist = Playlists.M3U.ParseM3U(stationUrl);
            #endregion

            if (playlist.Length > 0)
            {
                stationUrl = playlist[0];
                // Tries entries in order until one plays or the last is reached; with three
                // entries where only the third works, positions 0 and 1 fail and position 2 plays.
                while (!Play(playlist[playlistPos]) && (playlistPos < playlist.Length - 1))
                {
                    playlistPos++;
                    if (playlistPos == playlist.Length)
                    {
                        playlistPos--;
                        break;
                    }
                    stationUrl = playlist[playlistPos];
                }

                // A zero handle means the last attempt could not create a stream.
                if (bassStream == 0)
                {
                    playerStatus = PlayerStatus.Stopped;
                }

            }
            else
            {
                if (!Play(url))
                    playerStatus = PlayerStatus.Stopped;
            }
        }

        private bool Play(string url)
        {
            if (url != null)
            {
                this.stationUrl = url;
                // The old channel is stopped and freed before its handle is overwritten below.
                Bass.BASS_ChannelStop(bassStream);
                Bass.BASS_StreamFree(bassStream);
                buffer = 0;

                #region proxy stuff 
                // A new FormProxy reads proxy.xml in its constructor, so each Play picks up the
                // latest saved proxy without showing the dialog.
                FormProxy frmProxy = new FormProxy();
                // An empty string clears the proxy by passing IntPtr.Zero, so connections go
                // direct.
                if (frmProxy.ProxyString != string.Empty)
                {
                    // store pointer to proxy and ensure that it will be unmanaged; the one of the
                    // last play is freed first
                    FreeProxyPointer();
                    this._myProxyPtr = Marshal.StringToHGlobalAnsi(frmProxy.ProxyString);
                    Bass.BASS_SetConfig(BASSConfig.BASS_CONFIG_NET_PROXY, this._myProxyPtr);
                }
                else
                    Bass.BASS_SetConfig(BASSConfig.BASS_CONFIG_NET_PROXY, IntPtr.Zero);
                #endregion


                // Returns 0 when the URL cannot be opened, which the check after the loop relies
                // on.
                bassStream = Bass.BASS_StreamCreateURL(url, 0, BASSStream.BASS_STREAM_STATUS, null, 0);

                // Polls until more than 99 percent is buffered or the stream reports no file
                // length (-1); it loops only while the status is not Stopped.
                while (!(playerStatus == PlayerStatus.Stopped))
                {
                    buffering = true;

                    int length = Bass.BASS_StreamGetFilePosition(bassStream, BASSStreamFilePosition.BASS_FILEPOS_END);
                    if (length == -1)
                        break; // thats not a connected stream, so break

                    // Percentage of the file length that is downloaded but not yet played: with
                    // 60000 bytes downloaded, 0 played and a length of 100000, progress is 60.
                    int progress = (int)(Bass.BASS_StreamGetFilePosition(bassStream, BASSStreamFilePosition.BASS_FILEPOS_DOWNLOAD) -
                        Bass.BASS_StreamGetFilePosition(bassStream, BASSStreamFilePosition.BASS_FILEPOS_CURRENT)) * 100 / length; // percentage of buffer filled
                    if (progress > 99)
                        break; // break when buffering finished and start playing

                    buffer = progress;
                }

                buffering = false;

                // Output starts only for a valid handle, and the saved volume and mute state are
                // applied right after.
                if (bassStream != 0)
                {
                    if (Bass.BASS_ChannelPlay(bassStream, false))
                    {
                        playerStatus = PlayerStatus.Playing;
                        SetVolume(currVolume);
                        return true;
                    }
                    else
                        return false;
                }
                else
                    return false;
            }
            return false;
        }
        #endregion

        public void Stop()
        {
            Bass.BASS_ChannelStop(bassStream);
            Bass.BASS_StreamFree(bassStream);
            // Zero marks that no stream exists, which LoadStation also treats as stopped.
            bassStream = 0;
            playerStatus = PlayerStatus.Stopped;
        }

        /// <summary>
        /// Releases the memory taken by Marshal.StringToHGlobalAnsi; Play calls it before
        /// allocating a new string, and any exception is swallowed.
        /// </summary>
        public void FreeProxyPointer()
        {
            // free the unmanaged proxy string
            try
            {
                Marshal.FreeHGlobal(this._myProxyPtr);
            }
            catch
            {
            }
        }
        #endregion
	}
}
