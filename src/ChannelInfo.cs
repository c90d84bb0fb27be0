/*
 * Turns a BASS channel-type code into a readable format name for display; the single static method
 * is a plain lookup with no state, and any code it does not list gets the same text as the unknown
 * type.
 */
namespace Webradio2 {
	internal class ChannelInfo {
		/// <summary>
		/// Each BASSChannelType member is cast to int because the switch works on the raw int code,
		/// so callers can pass the number BASS reports without converting it to the enum first.
		/// </summary>
		public static string GetCtypeName(int ctype) {
			switch(ctype) {
				case (int)Un4seen.Bass.BASSChannelType.BASS_CTYPE_SAMPLE: return "Sample channel";
				case (int)Un4seen.Bass.BASSChannelType.BASS_CTYPE_RECORD: return "Recording channel";
				case (int)Un4seen.Bass.BASSChannelType.BASS_CTYPE_STREAM: return "User sample stream";
				case (int)Un4seen.Bass.BASSChannelType.BASS_CTYPE_STREAM_AIFF: return "Streaming IFF";
				case (int)Un4seen.Bass.BASSChannelType.BASS_CTYPE_STREAM_OGG: return "Ogg Vorbis";
				case (int)Un4seen.Bass.BASSChannelType.BASS_CTYPE_STREAM_MP1: return "MPEG-1 Layer I";
				case (int)Un4seen.Bass.BASSChannelType.BASS_CTYPE_STREAM_MP2: return "MPEG-1 Layer II";
				case (int)Un4seen.Bass.BASSChannelType.BASS_CTYPE_STREAM_MP3: return "MPEG-1/2 Layer III";
				case (int)Un4seen.Bass.BASSChannelType.BASS_CTYPE_MUSIC_MO3: return "MO3 (MOD with MP3 samples)";
				case (int)Un4seen.Bass.BASSChannelType.BASS_CTYPE_STREAM_WMA: return "Windows Media Audio";
				case (int)Un4seen.Bass.BASSChannelType.BASS_CTYPE_STREAM_FLAC: return "FLAC (Free Lossless Audio Codec)";
				case (int)Un4seen.Bass.BASSChannelType.BASS_CTYPE_STREAM_AC3: return "AC3 (ATSC A/52) Dolby Digital";
				case (int)Un4seen.Bass.BASSChannelType.BASS_CTYPE_STREAM_CD: return "CDDA (Audio-CD)";
				case (int)Un4seen.Bass.BASSChannelType.BASS_CTYPE_STREAM_AAC: return "AAC (Advanced Audio Coding)";
				case (int)Un4seen.Bass.BASSChannelType.BASS_CTYPE_STREAM_MP4: return "MP4 (AAC in MPEG4 container)";
				case (int)Un4seen.Bass.BASSChannelType.BASS_CTYPE_STREAM_MPC: return "MPC (Musepack)";
				case (int)Un4seen.Bass.BASSChannelType.BASS_CTYPE_STREAM_WV: return "WV (Wavpack)";
				case (int)Un4seen.Bass.BASSChannelType.BASS_CTYPE_STREAM_TTA: return "TTA (The True Audio)";
				case (int)Un4seen.Bass.BASSChannelType.BASS_CTYPE_STREAM_SPX: return "SPX (Speex)";
				case (int)Un4seen.Bass.BASSChannelType.BASS_CTYPE_STREAM_OFR: return "OFR (OptimFROG)";
				case (int)Un4seen.Bass.BASSChannelType.BASS_CTYPE_STREAM_APE: return "APE (Monkey's Audio)";
				case (int)Un4seen.Bass.BASSChannelType.BASS_CTYPE_STREAM_ALAC: return "ALAC (Apple Lossess Audio Codec)";
				// The explicit unknown type and the default branch return the identical string, so
				// a caller cannot tell an unlisted code from one BASS itself marks as unknown.
				case (int)Un4seen.Bass.BASSChannelType.BASS_CTYPE_UNKNOWN: return "Unknown streamtype";
				// The three WAV variants get separate names, so a PCM stream and a float stream
				// are shown differently.
				case (int)Un4seen.Bass.BASSChannelType.BASS_CTYPE_STREAM_WAV: return "WAVE";
				case (int)Un4seen.Bass.BASSChannelType.BASS_CTYPE_STREAM_WAV_PCM: return "WAVE PCM";
				case (int)Un4seen.Bass.BASSChannelType.BASS_CTYPE_STREAM_WAV_FLOAT: return "WAV FLOAT";
				case (int)Un4seen.Bass.BASSChannelType.BASS_CTYPE_MUSIC_MOD: return "MOD (SoundTracker)";
				case (int)Un4seen.Bass.BASSChannelType.BASS_CTYPE_MUSIC_MTM: return "MOD (MultiTracker)";
				case (int)Un4seen.Bass.BASSChannelType.BASS_CTYPE_MUSIC_S3M: return "ScreamTracker 3";
				case (int)Un4seen.Bass.BASSChannelType.BASS_CTYPE_MUSIC_XM: return "FastTracker 2";
				case (int)Un4seen.Bass.BASSChannelType.BASS_CTYPE_MUSIC_IT: return "ImpulseTracker";
				// Any int that matches no listed member lands here, so the method never throws and
				// never returns null.
				default: return "Unknown streamtype";
			}
		}
	}
}
