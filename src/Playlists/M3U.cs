/*
 * Turns an M3U playlist into an array of stream URLs, fetching it by URL or else opening it as a
 * local file. An empty array comes back when neither source can be opened or nothing matches.
 */
#region Using directives

using System;
using System.IO;
using System.Net;
using System.Text.RegularExpressions;

using System.Windows.Forms;

#endregion

namespace Webradio2.Playlists
{
	/// <summary>
	/// M3U Playlist parser
	/// </summary>
	internal class M3U
	{
		public static string[] ParseM3U(string filename)
		{
			string[] retString = new string[]{};
			Stream m3ustream = null;
			
			try{m3ustream = WebRequest.Create(filename).GetResponse().GetResponseStream();}
			catch
			{
				try{m3ustream = (new FileInfo(filename)).Open(FileMode.Open, FileAccess.Read, FileShare.ReadWrite);}
				catch{}
			}

			if(m3ustream != null)
			{
				try
				{
					using(StreamReader sr = new StreamReader(m3ustream))
					{
						string m3uString = sr.ReadToEnd();
						// Each match runs from the scheme to the end of its line, giving one entry
						// per URL line.
						Regex regExp = new Regex("[htpHTP]{4}://(.*)");
						MatchCollection regExpMatch = regExp.Matches(m3uString);
						retString = new string[regExpMatch.Count];
						for(int i = 0; i < regExpMatch.Count; i++)
						{
							retString[i] = regExpMatch[i].Value.Trim();
						}
						for(int i = 0; i < retString.Length; i++)
						{
							retString[i] = retString[i].Trim();
							Regex rx = new Regex(":[0-9]+");
							MatchCollection mx = rx.Matches(retString[i]);
							if(mx != null && mx.Count > 1)
								retString[i] = retString[i].Replace(mx[1].Value,"");
						}
					}
				}
				catch(Exception ex)
				{
					MessageBox.Show(ex.Message);
				}
			}
			return retString;
		}
	}
}
