/*
 * Records the playing BASS stream into the recordings folder through an external encoder chosen in
 * the recorder settings: LAME through EncoderLAME, or oggenc2 or a custom program fed by BassEnc.
 * Start builds the file name, either from artist and title with a numeric suffix when that name is
 * taken, or from station and time, and then dispatches on the encoder setting. Split compares the
 * current track name with the last one and restarts the recording when it changed. recName,
 * frmRec, lame and the recording flag are shared across these calls, so Start must run before
 * Split or RecCustom.
 */
using System;
using System.Windows.Forms;
using Un4seen.Bass.Misc;
using Un4seen.Bass.AddOn.Enc;
using Un4seen.Bass;
using System.IO;

namespace Webradio2 {
	internal class Record {
		// LAME encoder
		private EncoderLAME lame;
		// Directory Paths
		private readonly string recDir = Application.StartupPath + @"\recordings\";
		private readonly string encoderDir = Application.StartupPath + @"\encoders\";
		// Errors
		private readonly string err_OggMissing = "Please put oggenc2.exe in the encoders folder.";
		private readonly string err_LameMissing = "Please put lame.exe in the encoders folder.";
        // Stuff
        private string recName;
		/// <summary>
		/// Passed to every FormRecSettings created here, whose properties are read as the current
		/// recorder settings.
		/// </summary>
		private readonly MainForm refGUI;
		// Record State
		private bool recording = false;
		/// <summary>
		/// Set by each Start and read later by RecCustom, which does not create its own instance.
		/// </summary>
		private FormRecSettings frmRec;

		public bool Recording {
			get { return recording; }
		}

		public Record(MainForm parent) { refGUI = parent; }

		public void Start(RadioBass radioBass, bool split) {
			// A zero handle means nothing is playing, and the call then does nothing.
			if(radioBass.GetStream != 0) {
				// Create directory if it doesn't exist
				if(!System.IO.Directory.Exists(recDir)) System.IO.Directory.CreateDirectory(recDir);
				// Get encoder settings
                frmRec = new FormRecSettings(refGUI);
                // With no encoder chosen, the settings dialog opens and recording does not start.
                if (frmRec.Encoder == string.Empty) //no encoder selected
                {
                    MessageBox.Show("Please set all recorder settings first", "Error", MessageBoxButtons.OK, MessageBoxIcon.Hand);
                    using (FormRecSettings settings = new FormRecSettings(refGUI)) settings.ShowDialog();
                    return; //no encoder selected.
                }
				// Build file name
				if(split) {
					// Example with ext ".mp3": if "A - B.mp3" and "A - B_0.mp3" both exist, the
					// loop stops at i = 1 and recName becomes "A - B_1".
					recName = CleanString(radioBass.GetStationInfo.Artist+" - "+radioBass.GetStationInfo.Title);
					string ext = frmRec.Outfile_ext;
					// Rename if already exists
					if(System.IO.File.Exists(recDir + recName + ext)) {
						int i = 0;
						while(File.Exists(string.Format("{0}{1}_{2}{3}", recDir, recName, i, ext))) { i++; }
						recName = recName + "_" + i;
					}
				}
				else {
					// Colons in the time are turned into dots before CleanString, which would
					// otherwise drop them, so "12:30:05" becomes "12.30.05" rather than "123005".
					recName = CleanString(radioBass.GetStationInfo.Station+" - "+DateTime.Now.ToString().Replace(":", "."));
					// When the station field holds an http URL, only the time-based part is used
					// as the name.
					if(radioBass.GetStationInfo.Station.StartsWith("http://")) {
						recName = CleanString(DateTime.Now.ToString().Replace(":", "."));
					}
				}
				switch(frmRec.Encoder) {
					case "OGG": RecOgg(radioBass.GetStream); break;
					case "Custom": RecCustom(radioBass.GetStream); break;
					// Any value other than OGG or Custom, including Lame, records MP3.
					case "Lame": default: RecLame(radioBass.GetStream); break;
				}
			}
		}

		/// <summary>
		/// Stops the LAME wrapper if one was ever created, and any BassEnc encoder attached to the
		/// stream, which is how the OGG and custom paths record.
		/// </summary>
		public void Stop(int stream) {
			if(lame != null) lame.Stop();
			if(BassEnc.BASS_Encode_IsActive(stream) == 1) BassEnc.BASS_Encode_Stop(stream);
			recording = false;
		}

		private void RecLame(int stream) {
			FormRecSettings frmRec = new FormRecSettings(refGUI);
			// A bitrate of -1 marks unset settings; the settings dialog is shown instead of
			// recording.
			if(frmRec.Lame_bitrate != -1) {
				lame = new EncoderLAME(stream);
				lame.EncoderDirectory = encoderDir;
				// Test if Lame encoder exists
				if(lame.EncoderExists) {
					lame.InputFile = null;
					lame.OutputFile = recDir + string.Format("{0}.mp3", recName);

					// Set selected lame target
					switch(frmRec.GetLameTarget()) {
						// Only the chosen target is applied; any other value from GetLameTarget
						// leaves both at the encoder's defaults.
						case "bitrate": lame.LAME_Bitrate = frmRec.Lame_bitrate; break;
						case "quality": lame.LAME_Quality = frmRec.Lame_quality; break;
					}
					// change channel mode according to settings
					lame.LAME_Mode = frmRec.Lame_mode;
					// Start encoder
					recording = lame.Start(null, 0);
				}
				else { MessageBox.Show(err_LameMissing, "Error", MessageBoxButtons.OK, MessageBoxIcon.Hand); recording = false; }
			} 
			else { 
				MessageBox.Show("Please all set recorder settings first", "Error", MessageBoxButtons.OK, MessageBoxIcon.Hand); 
				using (FormRecSettings settings = new FormRecSettings(refGUI)) settings.ShowDialog();
			}
		}

		private void RecOgg(int stream) {
			FormRecSettings frmRec = new FormRecSettings(refGUI);
			int result;

			if (frmRec.Ogg_bitrate != -1 && frmRec.Ogg_quality != -1) {
				// Check if executable exists.
				if(File.Exists(encoderDir + "oggenc2.exe")) {
					// Output file
					string outFile = string.Format("{0}{1}.ogg", recDir, recName);
                    // Start encoding
					result = BassEnc.BASS_Encode_Start(stream, encoderDir + "oggenc2.exe -b " + frmRec.Ogg_bitrate + " -o \"" + outFile + "\" -", 
						0, null, 0);
                    // BASS_Encode_Start returns 0 on failure, and the flag is then left as it was;
                    // the trailing "-" in the command makes oggenc2 read the audio that BassEnc
                    // pipes to its standard input.
                    if (result != 0)
                    recording = true;
				} 
				else { 
					MessageBox.Show(err_OggMissing, "Error", MessageBoxButtons.OK, MessageBoxIcon.Hand); 
					recording = false; 
				}
			} 
			else { 
				MessageBox.Show("Please set all recorder settings first", "Error", MessageBoxButtons.OK, MessageBoxIcon.Hand); 
				using (FormRecSettings settings = new FormRecSettings(refGUI)) settings.ShowDialog();
			}
		}

		private void RecCustom(int stream) {
			CustomEncoder encoder = frmRec.CustomEncoder;
			if (encoder != null) {
				// The %o% placeholder in the stored arguments is replaced by the quoted output
				// path; for the arguments "-o %o% -", the name "A - B" and the extension ".flac",
				// the command ends in -o "...\recordings\A - B.flac" -.
				if (File.Exists(encoder.ExecutablePath)) {
					// Prepare output file
					string outputFile = string.Format("{0}{1}{2}", recDir, recName, encoder.FileExtension);
					// Prepare encoder executable and arguments
					string encoderExecutable = string.Format("\"{0}\" {1}", encoder.ExecutablePath, encoder.Arguments)
					                           .Replace("%o%", string.Format("\"{0}\"", outputFile));
                    // Start encoding
					int result = BassEnc.BASS_Encode_Start(stream, encoderExecutable, frmRec.OutputSampleDataFlag, null, 0);
					// OutputSampleDataFlag from the settings is passed as the BassEnc flags, and a
					// zero handle means the encoder did not start.
					if (result != 0) {
						recording = true;
					}
				} 
				else { 
					MessageBox.Show(string.Format("Could not find {0}", encoder.ExecutablePath), "Error", MessageBoxButtons.OK, MessageBoxIcon.Hand); 
					recording = false; 
				}
			} 
			else { 
				MessageBox.Show("Could not get custom encoder, please check your settings.", "Error", MessageBoxButtons.OK, MessageBoxIcon.Hand); 
				using (FormRecSettings settings = new FormRecSettings(refGUI)) settings.ShowDialog();
			}
		}

		/// <summary>
		/// Restarts the recording when the track changed; recName must already be set by Start,
		/// since a null name makes Regex.IsMatch throw.
		/// </summary>
		public void Split(RadioBass radioBass, bool split) {
			// Get Record Name: the "_0", "_1"... that Start adds to a taken name is cut off
			if(System.Text.RegularExpressions.Regex.IsMatch(recName, ".+_[0-9]+$")) recName = recName.Substring(0, recName.LastIndexOf("_"));
			// if new is not equal to old, then process it.
			if(recName != CleanString(radioBass.GetStationInfo.Artist+" - "+radioBass.GetStationInfo.Title)) {
				Stop(radioBass.GetStream);
				Start(radioBass, split);
			}
		}

		private bool TestRecName(string s, string ext) { return File.Exists(recDir + s + ext); }

		/// <summary>
		/// Removes the characters Windows forbids in file names; for example "AC/DC: Live?" becomes
		/// "ACDC Live".
		/// </summary>
		private static string CleanString(string s) {
			string invalidChars = @"\/:*?""<>|";
			foreach(char c in invalidChars) { s = s.Replace(c.ToString(), ""); }
			return s;
		}
        
        string GetUniqueFileName(string outputFile)
        {

            string fileName = Path.GetFileNameWithoutExtension(recDir + outputFile);
            string fileExtention = Path.GetExtension(recDir + outputFile);
            int count = 0;
            while (File.Exists(recDir + outputFile))
            {
                count++;
                outputFile = string.Format("{0}_{1:N0}{2}", fileName, count, fileExtention);
            }
            return new FileInfo(outputFile).Name;
        }
        
    }
}
