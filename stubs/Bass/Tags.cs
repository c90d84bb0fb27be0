// Stand-in for BASS's tag add-on (Un4seen.Bass.AddOn.Tags): reads the ICY StreamTitle and
// icy-name that the stand-in's streams carry.
using System;

namespace Un4seen.Bass.AddOn.Tags
{
    public class TAG_INFO
    {
        public string title = string.Empty;
        public string artist = string.Empty;
        public string album = string.Empty;

        public TAG_INFO(string url) { }
    }

    public static class BassTags
    {
        /// <summary>
        /// Title and artist from the current StreamTitle ("Artist - Title"; without " - " all of
        /// it is the title), album from icy-name.
        /// </summary>
        public static bool BASS_TAG_GetFromURL(int handle, TAG_INFO tags)
        {
            Channel c = Channel.Get(handle);
            if (c == null) return false;
            string streamTitle = c.StreamTitle;
            int dash = streamTitle.IndexOf(" - ");
            if (dash < 0) tags.title = streamTitle;
            else
            {
                tags.artist = streamTitle.Substring(0, dash);
                tags.title = streamTitle.Substring(dash + 3);
            }
            foreach (string h in c.Headers)
                if (h.ToLower().StartsWith("icy-name:")) tags.album = h.Substring(9).Trim();
            return tags.title.Length > 0 || tags.album.Length > 0;
        }
    }
}
