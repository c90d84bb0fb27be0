using System;
using System.Collections.Generic;
using System.IO;
using System.Net;

namespace Webradio2.Playlists
{
	/// <summary>
	/// PLS playlist parser: reads the FileN= entries in order, from a URL or a local path, and
	/// returns an empty array when neither can be opened or no entry is found.
	/// </summary>
	internal class PLS
	{
		public static string[] ParsePls(string filename)
		{
			List<string> entries = new List<string>();
			Stream plsStream = null;

			try { plsStream = WebRequest.Create(filename).GetResponse().GetResponseStream(); }
			catch
			{
				try { plsStream = (new FileInfo(filename)).Open(FileMode.Open, FileAccess.Read, FileShare.ReadWrite); }
				catch { }
			}

			if (plsStream != null)
			{
				try
				{
					using (StreamReader sr = new StreamReader(plsStream))
					{
						string line;
						while ((line = sr.ReadLine()) != null)
						{
							line = line.Trim();
							int eq = line.IndexOf('=');
							if (eq > 4 && line.StartsWith("file", StringComparison.OrdinalIgnoreCase))
								entries.Add(line.Substring(eq + 1).Trim());
						}
					}
				}
				catch { }
			}
			return entries.ToArray();
		}
	}
}
