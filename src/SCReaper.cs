/*
 * Fetches SHOUTcast genre and station directories as XML and turns them into arrays of genre names
 * and SCStation name/id pairs. GetGenres can skip the network and return a fixed preset list;
 * otherwise both lookups download, load and hand the document to a parser. Empty results and
 * failures both come back as null, so callers must check for it.
 */
using System.IO;
using System.Net;
using System.Xml;
using System.Windows.Forms;


namespace Webradio2
{
    /// <summary>
    /// Immutable pair of a station's name and id, as read from the directory's station attributes.
    /// </summary>
    public struct SCStation
    {

        private readonly string name;
        private readonly string id;

        public SCStation(string stationName, string stationID)
        {

            this.name = stationName;
            this.id = stationID;
        }

        public string StationName
        {
            get
            {
                return this.name;
            }
        }

        public string StationId
        {
            get
            {
                return this.id;
            }
        }

    }


    class SCReaper
    {
        static readonly string genreList = "http://www.shoutcast.com/sbin/newxml.phtml";
        static readonly string stationList = "http://www.shoutcast.com/sbin/newxml.phtml?genre=";

        /// <summary>
        /// Public and returned as-is, so a caller that changes the array changes the presets for
        /// later calls.
        /// </summary>
        public static string[] presetGenres = { "50s", "60s", "70s", "80s", "90s", "Classical", "Comedy", "C64", "Funk", "Rock" };

        public static string[] GetGenres(bool usePresetGenres)
        {
            if (usePresetGenres)
            {
                return presetGenres;
            }
            else
            {
                try
                {
                    WebClient client = new WebClient();

                    Stream dataStream = client.OpenRead(genreList);

                    XmlDocument doc = new XmlDocument();
                    doc.XmlResolver = null;
                    // The client and stream are disposed once the document has loaded, also when
                    // loading throws.
                    using (client) using (dataStream) doc.Load(dataStream);

                    return ParseGenres(doc);
                }
                catch
                {
                    // Any failure, including a genre without a name attribute in ParseGenres,
                    // shows this box and yields null.
                    MessageBox.Show("Could not retrive genre-list", "Error", MessageBoxButtons.OK, MessageBoxIcon.Error);
                    return null;
                }
            }
        }

        static string[] ParseGenres(XmlDocument doc)
        {
            XmlNodeList nodeList = doc.GetElementsByTagName("genre");

            string[] genres = new string[nodeList.Count];

            for (int i = 0; i < nodeList.Count; i++)
            {
                genres[i] = nodeList[i].Attributes.GetNamedItem("name").Value;
            }

            // An empty list returns null rather than an empty array.
            if (genres.Length > 0)
                return genres;
            else
                return null;
        }

        public static SCStation[] GetStations(string genre)
        {
            try
            {
                WebClient client = new WebClient();

                // The genre text is appended to the query as given.
                Stream dataStream = client.OpenRead(stationList + genre);

                XmlDocument doc = new XmlDocument();
                doc.XmlResolver = null;
                using (client) using (dataStream) doc.Load(dataStream);

                return ParseStations(doc);
            }
            catch
            {
                // Unlike GetGenres, failures here are silent.
                return null;
            }
        }

        static SCStation[] ParseStations(XmlDocument doc)
        {
            XmlNodeList nodeList = doc.GetElementsByTagName("station");

            SCStation[] stations = new SCStation[nodeList.Count];

            for (int i = 0; i < nodeList.Count; i++)
            {
                // A station missing its name or id attribute throws here, and GetStations turns
                // that into null.
                stations[i] = new SCStation(nodeList[i].Attributes.GetNamedItem("name").Value, nodeList[i].Attributes.GetNamedItem("id").Value);
            }


            if (stations.Length > 0)
                return stations;
            else
                return null;
        }
    }
}
