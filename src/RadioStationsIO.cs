/*
 * Loads up to six radio stations from an XML file under the application's startup folder, filling
 * a fixed six-slot array with each station's position, name and url.
 */
using System;
using System.IO;
using System.Xml;
using System.Windows.Forms;



namespace Webradio2
{
    class RadioStationsIO
    {

        #region vars
        /// <summary>
        /// Built with a backslash separator, so the path follows Windows conventions.
        /// </summary>
        static readonly string stationConfigPath = Application.StartupPath + @"\config\stations.xml";
        /// <summary>
        /// This array is handed to callers as-is; a later read assigns a new array, so the one an
        /// earlier caller holds is not changed.
        /// </summary>
        static Station[] stations = new Station[6];
        #endregion

        #region methods
        public static Station[] ReadStations()
        {
            if (File.Exists(stationConfigPath))
            {
                // New array on each read, so stations from an earlier read never remain. Each
                // station element goes in the next slot; those past the sixth are left out.
                stations = new Station[6];

                XmlDocument doc = new XmlDocument();
                doc.XmlResolver = null;
                doc.Load(stationConfigPath);

                XmlNodeList nodeList = doc.GetElementsByTagName("station");
                int i = 0;

                foreach (XmlNode node in nodeList)
                {
                    if (i == stations.Length) break;
                    Station station = new Station();
                    foreach (XmlNode n in node.ChildNodes)
                    {
                        // Child names are lower-cased, so tags match in any case; other children
                        // are ignored.
                        switch (n.Name.ToLower())
                        {
                            case "position":
                                int position;
                                // A missing or non-numeric position leaves 0.
                                int.TryParse(n.InnerText, out position);
                                station.Position = position;
                                break;

                            case "name":
                                station.Name = n.InnerText;
                                break;

                            case "url":
                                station.Url = n.InnerText;
                                break;

                        }
                    }

                    stations[i] = station;
                    i++;
                }

                return stations;
            }
            else
            {
                // With no file the result is empty, not null; with fewer than six stations the
                // trailing slots stay null.
                return new Station[0];
            }

        }

        #endregion
    }
}
