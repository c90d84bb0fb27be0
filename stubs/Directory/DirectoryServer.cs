// Stand-in for the station directory (genre and station lists, station playlists) and for the
// radio stations' ICY streams, which can't be reached here. A plain HTTP server on 127.0.0.1;
// the program reaches it as its HTTP proxy (http_proxy), so it answers requests in proxy form
// (absolute address) as well as direct ones. Its data are directory.xml and loop.mp3 beside it.
using System;
using System.Collections.Generic;
using System.Diagnostics;
using System.IO;
using System.Net;
using System.Net.Sockets;
using System.Security;
using System.Text;
using System.Threading;
using System.Xml;

namespace DirectoryStandIn
{
    public class DirectoryServer
    {
        const int MetaInt = 8192;
        readonly TcpListener listener;
        readonly XmlDocument data = new XmlDocument();
        readonly byte[] mp3;
        readonly int bitrate;
        public readonly int Port;
        public readonly List<string> Requests = new List<string>();

        public static void Main(string[] args)
        {
            var server = new DirectoryServer(args.Length > 0 ? int.Parse(args[0]) : 0);
            Console.WriteLine("directory stand-in on 127.0.0.1:" + server.Port);
            Thread.Sleep(Timeout.Infinite);
        }

        /// <summary>Starts listening on 127.0.0.1 at port (0: a free one).</summary>
        public DirectoryServer(int port)
        {
            string dir = Path.GetDirectoryName(typeof(DirectoryServer).Assembly.Location);
            data.XmlResolver = null;
            data.Load(Path.Combine(dir, "directory.xml"));
            mp3 = File.ReadAllBytes(Path.Combine(dir, "loop.mp3"));
            bitrate = int.Parse(data.DocumentElement.GetAttribute("bitrate"));
            listener = new TcpListener(IPAddress.Loopback, port);
            listener.Start();
            Port = ((IPEndPoint)listener.LocalEndpoint).Port;
            new Thread(Accept) { IsBackground = true }.Start();
        }

        public void Stop() { listener.Stop(); }

        void Accept()
        {
            try
            {
                while (true)
                {
                    TcpClient client = listener.AcceptTcpClient();
                    new Thread(() => Serve(client)) { IsBackground = true }.Start();
                }
            }
            catch (SocketException) { }
            catch (ObjectDisposedException) { }
        }

        void Serve(TcpClient client)
        {
            using (client)
            using (NetworkStream stream = client.GetStream())
            {
                try
                {
                    string[] requestLine = ReadLine(stream).Split(' ');
                    var headers = new Dictionary<string, string>(StringComparer.OrdinalIgnoreCase);
                    for (string line = ReadLine(stream); line.Length > 0; line = ReadLine(stream))
                    {
                        int colon = line.IndexOf(':');
                        if (colon > 0) headers[line.Substring(0, colon).Trim()] = line.Substring(colon + 1).Trim();
                    }
                    string target = requestLine.Length > 1 ? requestLine[1] : "/";
                    bool proxied = target.StartsWith("http://");
                    var uri = new Uri(proxied ? target : "http://127.0.0.1:" + Port + target);
                    string user = string.Empty, auth;
                    if (headers.TryGetValue("Proxy-Authorization", out auth) && auth.StartsWith("Basic "))
                        user = " user " + Encoding.ASCII.GetString(Convert.FromBase64String(auth.Substring(6))).Split(':')[0];
                    string log = string.Format("{0} {1} {2}{3}", requestLine[0], uri, proxied ? "proxied" : "direct", user);
                    lock (Requests) Requests.Add(log);
                    Console.WriteLine(log);
                    string icy;
                    Answer(stream, uri, headers.TryGetValue("Icy-MetaData", out icy) && icy == "1");
                }
                catch (IOException) { }
                catch (SocketException) { }
            }
        }

        static string ReadLine(Stream s)
        {
            var sb = new StringBuilder();
            int c;
            while ((c = s.ReadByte()) >= 0 && c != '\n') if (c != '\r') sb.Append((char)c);
            return sb.ToString();
        }

        void Answer(Stream stream, Uri uri, bool icy)
        {
            string path = uri.AbsolutePath;
            string query = Uri.UnescapeDataString(uri.Query.TrimStart('?'));
            string[] parts = path.Trim('/').Split('/');
            if (path == "/sbin/newxml.phtml" && query.StartsWith("genre="))
            {
                var sb = new StringBuilder("<?xml version=\"1.0\" encoding=\"utf-8\"?>\n<stationlist>\n");
                foreach (XmlElement s in data.SelectNodes("/directory/genre[@name='" + query.Substring(6).Replace("'", "") + "']/station"))
                    sb.AppendFormat("<station name=\"{0}\" id=\"{1}\"/>\n", SecurityElement.Escape(s.GetAttribute("name")), s.GetAttribute("id"));
                Send(stream, "200 OK", "text/xml", sb.Append("</stationlist>\n").ToString());
            }
            else if (path == "/sbin/newxml.phtml")
            {
                var sb = new StringBuilder("<?xml version=\"1.0\" encoding=\"utf-8\"?>\n<genrelist>\n");
                foreach (XmlElement g in data.SelectNodes("/directory/genre"))
                    sb.AppendFormat("<genre name=\"{0}\"/>\n", SecurityElement.Escape(g.GetAttribute("name")));
                Send(stream, "200 OK", "text/xml", sb.Append("</genrelist>\n").ToString());
            }
            else if (path == "/sbin/shoutcast-playlist.pls" && query.StartsWith("rn=") && Station(query.Substring(3)) != null)
            {
                XmlElement s = Station(query.Substring(3));
                var sb = new StringBuilder("[playlist]\nnumberofentries=2\n");
                for (int i = 1; i <= 2; i++)
                    sb.AppendFormat("File{0}=http://127.0.0.1:{1}/stream/{2}/{0}\nTitle{0}=({0}) {3}\nLength{0}=-1\n", i, Port, s.GetAttribute("id"), s.GetAttribute("name"));
                Send(stream, "200 OK", "audio/x-scpls", sb.Append("Version=2\n").ToString());
            }
            else if (parts.Length == 3 && parts[0] == "stream" && Station(parts[1]) != null)
            {
                XmlElement s = Station(parts[1]);
                // A client that does not ask for ICY metadata gets only an HTML page here, never
                // audio. A SHOUTcast server streams the audio to such a client, just without
                // metadata blocks.
                if (icy) Broadcast(stream, s);
                else Send(stream, "200 OK", "text/html", "<html><body>" + SecurityElement.Escape(s.GetAttribute("name")) + " is on the air.</body></html>\n");
            }
            else if (parts.Length == 2 && parts[0] == "file" && parts[1].EndsWith(".mp3"))
            {
                Write(stream, "HTTP/1.0 200 OK\r\nContent-Type: audio/mpeg\r\nContent-Length: " + mp3.Length + "\r\n\r\n");
                stream.Write(mp3, 0, mp3.Length);
            }
            else Send(stream, "404 Not Found", "text/plain", "not found\n");
        }

        XmlElement Station(string id)
        {
            return (XmlElement)data.SelectSingleNode("/directory/genre/station[@id='" + id.Replace("'", "") + "']");
        }

        static void Write(Stream stream, string text)
        {
            byte[] b = Encoding.UTF8.GetBytes(text);
            stream.Write(b, 0, b.Length);
        }

        static void Send(Stream stream, string status, string type, string body)
        {
            byte[] b = Encoding.UTF8.GetBytes(body);
            Write(stream, string.Format("HTTP/1.0 {0}\r\nContent-Type: {1}\r\nContent-Length: {2}\r\n\r\n", status, type, b.Length));
            stream.Write(b, 0, b.Length);
        }

        /// <summary>
        /// Loops the MP3 at its bitrate after a first burst, with ICY metadata every MetaInt bytes
        /// whose StreamTitle moves to the station's next track every 8 seconds, until the
        /// listener goes away.
        /// </summary>
        void Broadcast(Stream stream, XmlElement station)
        {
            Write(stream, string.Format("HTTP/1.0 200 OK\r\nContent-Type: audio/mpeg\r\nicy-name: {0}\r\nicy-genre: {1}\r\nicy-br: {2}\r\nicy-metaint: {3}\r\n\r\n",
                station.GetAttribute("name"), ((XmlElement)station.ParentNode).GetAttribute("name"), bitrate, MetaInt));
            XmlNodeList tracks = station.SelectNodes("track");
            int bytesPerSecond = bitrate * 1000 / 8, burst = 4 * bytesPerSecond;
            var clock = Stopwatch.StartNew();
            long sent = 0;
            var chunk = new byte[MetaInt];
            while (true)
            {
                for (int i = 0; i < MetaInt; i++) chunk[i] = mp3[(sent + i) % mp3.Length];
                stream.Write(chunk, 0, MetaInt);
                sent += MetaInt;
                string title = tracks.Count == 0 ? string.Empty : tracks[(int)(clock.Elapsed.TotalSeconds / 8) % tracks.Count].InnerText;
                byte[] meta = Encoding.UTF8.GetBytes("StreamTitle='" + title + "';");
                var block = new byte[1 + (meta.Length + 15) / 16 * 16];
                block[0] = (byte)((meta.Length + 15) / 16);
                meta.CopyTo(block, 1);
                stream.Write(block, 0, block.Length);
                long due = (sent - burst) * 1000 / bytesPerSecond - clock.ElapsedMilliseconds;
                if (due > 0) Thread.Sleep((int)due);
            }
        }
    }
}
