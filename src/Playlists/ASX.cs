/*
 * Reads an ASX playlist and returns the href of each Ref element, trying the address first as a
 * web request and then as a local file. If neither opens, or the XML fails to load, the result is
 * an empty array. Ref elements without an href leave null slots.
 */
using System;
using System.Net;
using System.IO;
using System.Xml;
using System.Text.RegularExpressions;


namespace Webradio2.Playlists
{
    class ASX
    {
        public static string[] ParseASX(string filename)
        {
            string[] filenames = new string[0];
            Stream file = null;
            try
            {
                // If WebRequest.Create or the response fails, the same string is retried as a
                // local file path.
                WebRequest request = WebRequest.Create(filename);
                file = request.GetResponse().GetResponseStream();
            }
            catch
            {
                try
                {
                    //assume local file
                    FileInfo fi = new FileInfo(filename);
                    // ReadWrite sharing lets the playlist be read while another process has it
                    // open for writing.
                    file = fi.Open(FileMode.Open, FileAccess.Read, FileShare.ReadWrite);

                }
                catch
                {
                    //not a vaild asx file   
                }
            }
            if (file != null)
            {
                try
                {

                    XmlDocument doc = new XmlDocument();
                    // With no resolver, DTDs or external entities named in the playlist are not
                    // fetched.
                    doc.XmlResolver = null;
                    doc.Load(file);

                    XmlNodeList nodeList = doc.GetElementsByTagName("Ref");
                    // Tag lookup is case-sensitive, so the uppercase form is tried only when no
                    // Ref element exists.
                    if (nodeList.Count == 0)
                        nodeList = doc.GetElementsByTagName("REF");

                    filenames = new string[nodeList.Count];
                    for (int i = 0; i < nodeList.Count; i++)
                    {
                        XmlNode node = nodeList[i];

                        try
                        {
                            string href;
                            try
                            {
                                href = node.Attributes.GetNamedItem("href").Value;
                            }
                            catch
                            {
                                // Attribute names are case-sensitive too; if neither spelling
                                // exists this throws and the slot stays null.
                                href = node.Attributes.GetNamedItem("HREF").Value;
                            }
                            filenames[i] = href;
                        }
                        catch
                        {
                        }
                    }
                    //trim the result incase long tags were used so spcae was needed
                    for (int i = 0; i < filenames.Length; i++)
                    {
                        // A Ref with no address leaves its slot empty.
                        if (filenames[i] == null) continue;
                        filenames[i] = filenames[i].Trim();

                        //remove any port numbers, that are sometimes screwed in (why? dunno)
                        Regex r = new Regex(":[0-9]+");
                        MatchCollection m = r.Matches(filenames[i]);
                        if (m != null && m.Count > 1)
                            filenames[i] = filenames[i].Replace(m[1].Value, "");

                    }
                }
                catch (Exception)
                {
                    //not a vaild asx file   
                }
                finally
                {
                    file.Close();
                }

            }
            return filenames;
        }
    }
}
