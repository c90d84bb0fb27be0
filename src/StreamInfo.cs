/*
 * Gathers display information about a playing BASS stream into an immutable StationInfo value.
 * GetStationInfo reads the channel type from the channel info and the bitrate from the stream's
 * ICY, WMA or HTTP tag lines. It takes title, artist and album through BASS_TAG_GetFromURL and
 * puts placeholders into empty fields. The intermediate values sit in static fields, so each call
 * overwrites those of the previous one.
 */
using System;
using Un4seen.Bass.AddOn.Tags;
using Un4seen.Bass;

namespace Webradio2
{
	public struct StationInfo
	{
		private readonly string station;
		private readonly string artist;
		private readonly string title;
		private readonly string streamType;
		private readonly int bitrate;
		private readonly string url;

		public StationInfo(string station, string artist, string title, string streamType, int bitrate, string url)
		{
			this.station = station;
			this.artist = artist;
			this.title = title;
			this.streamType = streamType;
			this.bitrate = bitrate;
			this.url = url;
		}
		public string Station
		{
			get { return station; }
		}

		public string Artist
		{
			get { return artist; }
		}

		public string Title
		{
			get { return title; }
		}

		public string StreamType
		{
			get { return streamType; }
		}
		/// <summary>
		/// Exposed as text; a bitrate of 0 means none was found.
		/// </summary>
		public string Bitrate
		{
			get { return bitrate.ToString(); }
		}
		public string Url
		{
			get { return url; }
		}
	}

	class StreamInfo
	{
		private static string station = String.Empty;
		private static string artist = String.Empty;
		private static string title = String.Empty;
		private static string streamtype = String.Empty;
		private static int bitrate;

		public static StationInfo GetStationInfo(string url, int stream)
		{
			// Get Channel info.
			BASS_CHANNELINFO info = new BASS_CHANNELINFO();
			Bass.BASS_ChannelGetInfo(stream, info);
			streamtype = ChannelInfo.GetCtypeName(info.ctype);

			// Get stream info.
			bitrate = GetBitrate(stream);

			// tags
			TAG_INFO tags = new TAG_INFO(url);

			station = String.Empty;
			artist = String.Empty;
			title = String.Empty;
			
			BassTags.BASS_TAG_GetFromURL(stream, tags);

			title = tags.title;
			artist = tags.artist;
			// The album tag serves as the station name; an empty album, artist or title falls back
			// to the placeholder texts below.
			if (!tags.album.Equals(String.Empty)) station = tags.album;

			if (station.Equals(String.Empty)) station = "No station info";
			if (artist.Equals(String.Empty)) artist = "n/a";
			if (title.Equals(String.Empty)) title = "n/a";


			return new StationInfo(station, artist, title, streamtype, bitrate, url);
		}

		// Get streaming artist and title
		private static string[] GetTags(int stream)
		{
			// Tries ICY, then WMA, then HTTP tags and returns the first set that isn't null, or
			// null if none is found.
			string[] tags = Bass.BASS_ChannelGetTagsICY(stream);
			if (tags == null)
				tags = Bass.BASS_ChannelGetTagsWMA(stream);
			if (tags == null)
				tags = Bass.BASS_ChannelGetTagsHTTP(stream);
			return tags;
		}

		private static int GetBitrate(int stream)
		{
			try
			{
				string[] tags = GetTags(stream);
				if (tags != null)
				{
					foreach (string tag in tags)
					{
						// An ICY line like "icy-br:128" yields 128, and a WMA line like
						// "Bitrate=128000" is divided down to 128. The first matching line wins,
						// while null tags or a parse error give 0.
						if (tag.ToLower().StartsWith("icy-br:"))
							return int.Parse(tag.Split(':')[1].Trim()); //icy
						if (tag.ToLower().StartsWith("bitrate"))
							return int.Parse(tag.Split('=')[1].Trim()) / 1000; //wma, "Bitrate=128000"
					}
				}
			}
			catch	{ }
			return 0;
		}

		private static string GetStation(int stream)
		{
			try
			{
				string[] tags = GetTags(stream);
				if (tags != null)
				{
					foreach (string tag in tags)
					{
						if (tag.ToLower().StartsWith("icy-br:"))
							return tag.Split(':')[1].Trim(); //icy
						if (tag.ToLower().StartsWith("bitrate"))
							return tag.Split('=')[1].Trim(); //wma
					}
				}
			}
			catch	{ }
			return "No station info";
		}
	}
}
