// Stand-in for the IPTV server (Xtream Codes player API), used when running and testing the program.
// It answers player_api.php, xmltv.php, images (a blank PNG) and stream addresses (empty) from data.json,
// over plain HTTP/1.1 on 127.0.0.1, to requests sent straight to it and to requests sent to it as a proxy.
using System;
using System.Collections.Generic;
using System.Globalization;
using System.IO;
using System.Linq;
using System.Net;
using System.Net.Sockets;
using System.Text;
using System.Text.RegularExpressions;
using System.Threading;
using System.Xml.Linq;
using Newtonsoft.Json;
using Newtonsoft.Json.Linq;

public class ServerStandIn
{
    const string Host = "127.0.0.1";
    static readonly string[] StreamKinds = { "live", "movie", "series", "timeshift" };
    static readonly string[] ListActions = { "get_live_categories", "get_vod_categories", "get_series_categories", "get_live_streams", "get_vod_streams", "get_series" };

    readonly TcpListener listener;
    readonly JObject data;

    public int Port { get; }

    ServerStandIn(int port, string dataFile)
    {
        data = JObject.Parse(File.ReadAllText(dataFile));
        listener = new TcpListener(IPAddress.Parse(Host), port);
        listener.Start();
        Port = ((IPEndPoint)listener.LocalEndpoint).Port;
        new Thread(AcceptLoop) { IsBackground = true }.Start();
    }

    // Starts the server on 127.0.0.1:port (0 picks a free port) with the data.json in the program's folder.
    public static ServerStandIn Start(int port)
    {
        return Start(port, Path.Combine(AppDomain.CurrentDomain.BaseDirectory, "data.json"));
    }

    public static ServerStandIn Start(int port, string dataFile)
    {
        return new ServerStandIn(port, dataFile);
    }

    public void Stop()
    {
        listener.Stop();
    }

    public static int Main(string[] args)
    {
        int port = 25000;
        string dataFile = null;
        for (int i = 0; i < args.Length; i++)
        {
            if (args[i] == "--port" && i + 1 < args.Length && int.TryParse(args[i + 1], out port)) i++;
            else if (args[i] == "--data" && i + 1 < args.Length) dataFile = args[++i];
            else
            {
                Console.Error.WriteLine("usage: Server.exe [--port N] [--data FILE]");
                return 2;
            }
        }
        ServerStandIn server = dataFile == null ? Start(port) : Start(port, dataFile);
        Console.WriteLine("listening on " + Host + ":" + server.Port);
        Thread.Sleep(Timeout.Infinite);
        return 0;
    }

    // ---- HTTP ----

    void AcceptLoop()
    {
        while (true)
        {
            TcpClient client;
            try { client = listener.AcceptTcpClient(); }
            catch (Exception) { return; }
            new Thread(() => Serve(client)) { IsBackground = true }.Start();
        }
    }

    void Serve(TcpClient client)
    {
        try
        {
            using (client)
            using (NetworkStream stream = client.GetStream())
            {
                client.ReceiveTimeout = 10000;
                // Only the request line is used: headers and any request body are never read.
                // Every answer closes the connection instead of keeping it alive.
                string[] requestLine = ReadHead(stream).Split(new[] { "\r\n" }, StringSplitOptions.None)[0].Split(' ');
                int status = 404;
                string type = "text/plain";
                byte[] body = Encoding.ASCII.GetBytes("Not Found");
                if (requestLine.Length == 3)
                    Answer(requestLine[1], ref status, ref type, ref body);
                string head = "HTTP/1.1 " + status + (status == 200 ? " OK" : " Not Found") + "\r\nContent-Type: " + type +
                    "\r\nContent-Length: " + body.Length + "\r\nConnection: close\r\n\r\n";
                byte[] headBytes = Encoding.ASCII.GetBytes(head);
                stream.Write(headBytes, 0, headBytes.Length);
                if (requestLine[0] != "HEAD") stream.Write(body, 0, body.Length);
            }
        }
        catch (IOException) { }
        catch (SocketException) { }
        catch (ObjectDisposedException) { }
    }

    static string ReadHead(Stream stream)
    {
        var head = new StringBuilder();
        int b;
        while (head.Length < 65536 && (b = stream.ReadByte()) >= 0)
        {
            head.Append((char)b);
            if (head.Length >= 4 && head.ToString(head.Length - 4, 4) == "\r\n\r\n") break;
        }
        return head.ToString();
    }

    void Answer(string target, ref int status, ref string type, ref byte[] body)
    {
        if (!target.StartsWith("/"))
        {
            int authority = target.IndexOf("://", StringComparison.Ordinal);
            int slash = authority < 0 ? -1 : target.IndexOf('/', authority + 3);
            target = slash < 0 ? "/" : target.Substring(slash);
        }
        int mark = target.IndexOf('?');
        string path = Regex.Replace(mark < 0 ? target : target.Substring(0, mark), "/{2,}", "/");
        Dictionary<string, string> query = ParseQuery(mark < 0 ? "" : target.Substring(mark + 1));
        JObject user = FindUser(Arg(query, "username"), Arg(query, "password"));

        if (path == "/player_api.php")
        {
            JToken json = PlayerApi(user, Arg(query, "action"), query);
            if (json == null) return;
            type = "application/json; charset=utf-8";
            body = Encoding.UTF8.GetBytes(json.ToString(Formatting.None));
        }
        else if (path == "/xmltv.php")
        {
            type = "application/xml; charset=utf-8";
            body = Encoding.UTF8.GetBytes(XmlTv(Active(user), DateTime.UtcNow));
        }
        else if (path.StartsWith("/images/") && path.EndsWith(".png"))
        {
            type = "image/png";
            body = BlankPng();
        }
        else if (IsStream(path))
        {
            // A real server sends video here. This stub checks only the user and password in the
            // path. The leading kind segment is optional and any stream id is accepted.
            type = "application/octet-stream";
            body = new byte[0];
        }
        else return;
        status = 200;
    }

    static Dictionary<string, string> ParseQuery(string query)
    {
        var result = new Dictionary<string, string>();
        foreach (string pair in query.Split('&'))
        {
            if (pair.Length == 0) continue;
            int eq = pair.IndexOf('=');
            string key = eq < 0 ? pair : pair.Substring(0, eq);
            string value = eq < 0 ? "" : pair.Substring(eq + 1);
            result[Uri.UnescapeDataString(key.Replace('+', ' '))] = Uri.UnescapeDataString(value.Replace('+', ' '));
        }
        return result;
    }

    static string Arg(Dictionary<string, string> query, string key)
    {
        string value;
        return query.TryGetValue(key, out value) ? value : null;
    }

    bool IsStream(string path)
    {
        string[] parts = path.Trim('/').Split('/');
        int first = StreamKinds.Contains(parts[0]) ? 1 : 0;
        return parts.Length >= first + 3 && Active(FindUser(parts[first], parts[first + 1]));
    }

    // ---- player_api.php ----

    JToken PlayerApi(JObject user, string action, Dictionary<string, string> query)
    {
        if (action == null) return Login(user);
        if (!Active(user))
        {
            if (action == "get_simple_data_table") return new JObject { ["epg_listings"] = new JArray() };
            if (action == "get_vod_info" || action == "get_series_info") return new JObject { ["user_info"] = new JObject { ["auth"] = 0 } };
            return ListActions.Contains(action) ? new JArray() : null;
        }
        switch (action)
        {
            case "get_live_categories": return Categories("live_categories");
            case "get_vod_categories": return Categories("vod_categories");
            case "get_series_categories": return Categories("series_categories");
            case "get_live_streams": return new JArray(List("live_streams").Select((c, i) => LiveStream(c, i + 1)));
            case "get_vod_streams": return new JArray(List("movies").Select((m, i) => VodStream(m, i + 1)));
            case "get_series": return new JArray(List("series").Select((s, i) => SeriesItem(s, i + 1)));
            case "get_vod_info": return VodInfo(Find("movies", "stream_id", Arg(query, "vod_id")));
            case "get_series_info": return SeriesInfo(Find("series", "series_id", Arg(query, "series_id")));
            case "get_simple_data_table": return DataTable(Find("live_streams", "stream_id", Arg(query, "stream_id")), DateTime.UtcNow);
            default: return null;
        }
    }

    JObject Login(JObject user)
    {
        DateTime now = DateTime.UtcNow;
        var serverInfo = new JObject
        {
            ["url"] = Host, ["port"] = Port.ToString(), ["https_port"] = "25463", ["server_protocol"] = "http", ["rtmp_port"] = "25462",
            ["timezone"] = "UTC", ["timestamp_now"] = Unix(now), ["time_now"] = now.ToString("yyyy-MM-dd HH:mm:ss", CultureInfo.InvariantCulture)
        };
        if (user == null) return new JObject { ["user_info"] = new JObject { ["auth"] = 0 }, ["server_info"] = serverInfo };
        var userInfo = new JObject
        {
            ["username"] = user["username"], ["password"] = user["password"], ["message"] = user["message"], ["auth"] = 1,
            ["status"] = user["status"], ["exp_date"] = UnixText(user["exp_date"]), ["is_trial"] = user["is_trial"], ["active_cons"] = "0",
            ["created_at"] = UnixText(user["created_at"]), ["max_connections"] = user["max_connections"], ["allowed_output_formats"] = new JArray("m3u8", "ts")
        };
        return new JObject { ["user_info"] = userInfo, ["server_info"] = serverInfo };
    }

    JArray Categories(string name)
    {
        return new JArray(List(name).Select(c => new JObject { ["category_id"] = c["category_id"], ["category_name"] = c["category_name"], ["parent_id"] = 0 }));
    }

    JObject LiveStream(JToken c, int num)
    {
        int archiveDays = (int)c["tv_archive_duration"];
        return new JObject
        {
            ["num"] = num, ["name"] = c["name"], ["stream_type"] = "live", ["stream_id"] = c["stream_id"], ["stream_icon"] = Image("live-" + c["stream_id"]),
            ["epg_channel_id"] = c["epg_channel_id"] ?? JValue.CreateNull(), ["added"] = UnixText(c["added"]), ["category_id"] = c["category_id"],
            ["custom_sid"] = "", ["tv_archive"] = archiveDays > 0 ? 1 : 0, ["direct_source"] = "", ["tv_archive_duration"] = archiveDays
        };
    }

    JObject VodStream(JToken m, int num)
    {
        return new JObject
        {
            ["num"] = num, ["name"] = m["name"], ["stream_type"] = "movie", ["stream_id"] = m["stream_id"], ["stream_icon"] = Image("movie-" + m["stream_id"]),
            ["rating"] = m["rating"], ["rating_5based"] = Rating5((string)m["rating"]), ["added"] = UnixText(m["added"]), ["category_id"] = m["category_id"],
            ["container_extension"] = m["extension"], ["custom_sid"] = "", ["direct_source"] = ""
        };
    }

    JObject SeriesItem(JToken s, int num)
    {
        return new JObject
        {
            ["num"] = num, ["name"] = s["name"], ["series_id"] = s["series_id"], ["cover"] = Image("series-" + s["series_id"]), ["plot"] = s["plot"],
            ["cast"] = s["cast"], ["director"] = s["director"], ["genre"] = s["genre"], ["releaseDate"] = s["releaseDate"],
            ["last_modified"] = UnixText(s["last_modified"]), ["rating"] = s["rating"], ["rating_5based"] = Rating5((string)s["rating"]),
            ["backdrop_path"] = new JArray(Image("series-" + s["series_id"] + "-backdrop")), ["youtube_trailer"] = "",
            ["episode_run_time"] = s["episode_run_time"].ToString(), ["category_id"] = s["category_id"]
        };
    }

    JObject VodInfo(JToken m)
    {
        if (m == null) return new JObject { ["info"] = new JObject(), ["movie_data"] = new JObject() };
        int seconds = (int)m["duration"];
        var info = new JObject
        {
            ["movie_image"] = Image("movie-" + m["stream_id"]), ["cover_big"] = Image("movie-" + m["stream_id"]),
            ["backdrop_path"] = new JArray(Image("movie-" + m["stream_id"] + "-backdrop")), ["name"] = m["name"], ["o_name"] = m["name"],
            ["plot"] = m["plot"], ["description"] = m["plot"], ["director"] = m["director"], ["cast"] = m["cast"], ["actors"] = m["cast"],
            ["genre"] = m["genre"], ["rating"] = m["rating"], ["releasedate"] = m["releasedate"], ["duration_secs"] = seconds,
            ["duration"] = Clock(seconds), ["episode_run_time"] = seconds / 60, ["youtube_trailer"] = "", ["bitrate"] = 2500,
            ["video"] = new JObject { ["codec_name"] = "h264", ["width"] = 1280, ["height"] = 720, ["duration"] = seconds.ToString() },
            ["audio"] = new JObject { ["codec_name"] = "aac", ["channels"] = 2, ["duration"] = seconds.ToString() }
        };
        var movieData = new JObject
        {
            ["stream_id"] = m["stream_id"], ["name"] = m["name"], ["added"] = UnixText(m["added"]), ["category_id"] = m["category_id"],
            ["container_extension"] = m["extension"], ["custom_sid"] = "", ["direct_source"] = ""
        };
        return new JObject { ["info"] = info, ["movie_data"] = movieData };
    }

    // Episodes keyed by season number; a series without episodes gives "episodes":[] (what a PHP panel sends).
    JObject SeriesInfo(JToken s)
    {
        if (s == null) return new JObject { ["seasons"] = new JArray(), ["info"] = new JObject(), ["episodes"] = new JArray() };
        int seriesId = (int)s["series_id"], seconds = (int)s["episode_run_time"] * 60;
        var seasons = new JArray();
        var episodes = new JObject();
        foreach (JToken season in s["seasons"])
        {
            int number = (int)season["season"];
            List<JToken> list = season["episodes"].ToList();
            seasons.Add(new JObject
            {
                ["air_date"] = season["added"], ["episode_count"] = list.Count, ["id"] = seriesId * 100 + number, ["name"] = "Season " + number,
                ["overview"] = "", ["season_number"] = number, ["cover"] = Image("series-" + seriesId), ["cover_big"] = Image("series-" + seriesId)
            });
            episodes[number.ToString()] = new JArray(list.Select((e, i) => new JObject
            {
                ["id"] = (seriesId * 100 + number * 10 + i + 1).ToString(), ["episode_num"] = i + 1,
                ["title"] = string.Format("{0} - S{1:00}E{2:00} - {3}", s["name"], number, i + 1, e["title"]), ["container_extension"] = s["extension"],
                ["info"] = new JObject
                {
                    ["movie_image"] = Image("series-" + seriesId), ["plot"] = e["plot"], ["releasedate"] = season["added"],
                    ["rating"] = double.Parse((string)s["rating"], CultureInfo.InvariantCulture), ["name"] = e["title"],
                    ["duration_secs"] = seconds, ["duration"] = Clock(seconds), ["bitrate"] = 1800
                },
                ["custom_sid"] = "", ["added"] = (Unix(Date(season["added"])) + i * 86400).ToString(), ["season"] = number, ["direct_source"] = ""
            }));
        }
        JObject info = SeriesItem(s, 0);
        info.Remove("num");
        info.Remove("series_id");
        return new JObject { ["seasons"] = seasons, ["info"] = info, ["episodes"] = episodes.Count > 0 ? (JToken)episodes : new JArray() };
    }

    JObject DataTable(JToken channel, DateTime now)
    {
        var listings = new JArray();
        if (channel != null)
        {
            int archiveDays = (int)channel["tv_archive_duration"], id = 0;
            foreach (Programme p in Programmes(channel, now))
            {
                listings.Add(new JObject
                {
                    ["id"] = ((int)channel["stream_id"] * 10000 + ++id).ToString(), ["epg_id"] = "1", ["title"] = p.Title, ["lang"] = "en",
                    ["start"] = p.Start.ToString("yyyy-MM-dd HH:mm:ss", CultureInfo.InvariantCulture),
                    ["end"] = p.Stop.ToString("yyyy-MM-dd HH:mm:ss", CultureInfo.InvariantCulture), ["description"] = p.Desc,
                    ["channel_id"] = channel["epg_channel_id"], ["start_timestamp"] = Unix(p.Start).ToString(), ["stop_timestamp"] = Unix(p.Stop).ToString(),
                    ["now_playing"] = p.Start <= now && now < p.Stop ? 1 : 0,
                    ["has_archive"] = p.Stop <= now && p.Start >= now.AddDays(-archiveDays) ? 1 : 0
                });
            }
        }
        return new JObject { ["epg_listings"] = listings };
    }

    // ---- xmltv.php ----

    string XmlTv(bool allowed, DateTime now)
    {
        var tv = new XElement("tv", new XAttribute("generator-info-name", "IPTV server stand-in"));
        foreach (JToken c in allowed ? List("live_streams").Where(c => c["epg_channel_id"] != null) : new JToken[0])
            tv.Add(new XElement("channel", new XAttribute("id", (string)c["epg_channel_id"]),
                new XElement("display-name", (string)c["name"]), new XElement("icon", new XAttribute("src", Image("live-" + c["stream_id"])))));
        foreach (JToken c in allowed ? List("live_streams").Where(c => c["epg_channel_id"] != null) : new JToken[0])
            foreach (Programme p in Programmes(c, now))
                tv.Add(new XElement("programme", new XAttribute("start", XmlTime(p.Start)), new XAttribute("stop", XmlTime(p.Stop)),
                    new XAttribute("channel", (string)c["epg_channel_id"]), new XElement("title", p.Title), p.Desc == null ? null : new XElement("desc", p.Desc)));
        return "<?xml version=\"1.0\" encoding=\"UTF-8\"?>\n" + tv;
    }

    static string XmlTime(DateTime time)
    {
        return time.ToString("yyyyMMddHHmmss", CultureInfo.InvariantCulture) + " +0000";
    }

    // ---- programme grid ----

    class Programme
    {
        public DateTime Start, Stop;
        public string Title, Desc;
    }

    // A channel's programmes, its data's titles in a cycle, from midnight (UTC) one day before the longest
    // archive to the end of tomorrow: the same grid all day long, so now/next and the archive always exist.
    List<Programme> Programmes(JToken channel, DateTime now)
    {
        var result = new List<Programme>();
        JToken titles = channel["epg_channel_id"] == null ? null : data["programmes"][(string)channel["epg_channel_id"]];
        if (titles == null || !titles.Any()) return result;
        int daysBack = List("live_streams").Max(c => (int)c["tv_archive_duration"]) + 1;
        DateTime time = now.Date.AddDays(-daysBack), end = now.Date.AddDays(2);
        for (int i = 0; time < end; i++)
        {
            JToken t = titles[i % titles.Count()];
            var p = new Programme { Start = time, Stop = time.AddMinutes((int)t["minutes"]), Title = (string)t["title"], Desc = (string)t["desc"] };
            result.Add(p);
            time = p.Stop;
        }
        return result;
    }

    // ---- data ----

    IEnumerable<JToken> List(string name)
    {
        return data[name];
    }

    JToken Find(string list, string key, string id)
    {
        return List(list).FirstOrDefault(x => (string)x[key] == id);
    }

    JObject FindUser(string username, string password)
    {
        return (JObject)List("users").FirstOrDefault(u => (string)u["username"] == username && (string)u["password"] == password);
    }

    static bool Active(JObject user)
    {
        return user != null && (string)user["status"] == "Active";
    }

    string Image(string name)
    {
        return "http://" + Host + ":" + Port + "/images/" + name + ".png";
    }

    static DateTime Date(JToken date)
    {
        return DateTime.ParseExact((string)date, "yyyy-MM-dd", CultureInfo.InvariantCulture, DateTimeStyles.AssumeUniversal | DateTimeStyles.AdjustToUniversal);
    }

    static long Unix(DateTime time)
    {
        return (long)(time - new DateTime(1970, 1, 1, 0, 0, 0, DateTimeKind.Utc)).TotalSeconds;
    }

    static string UnixText(JToken date)
    {
        return Unix(Date(date)).ToString();
    }

    static double Rating5(string rating)
    {
        return Math.Round(double.Parse(rating, CultureInfo.InvariantCulture) / 2, 1);
    }

    static string Clock(int seconds)
    {
        return string.Format("{0:00}:{1:00}:{2:00}", seconds / 3600, seconds / 60 % 60, seconds % 60);
    }

    // ---- a blank 2x2 white PNG (greyscale, 8 bits), its zlib data a single stored block ----

    static byte[] BlankPng()
    {
        byte[] raw = { 0, 255, 255, 0, 255, 255 };
        var zlib = new List<byte> { 0x78, 0x01, 0x01, (byte)raw.Length, 0, (byte)~raw.Length, 0xFF };
        zlib.AddRange(raw);
        uint a = 1, b = 0;
        foreach (byte x in raw) { a = (a + x) % 65521; b = (b + a) % 65521; }
        zlib.AddRange(BigEndian(b << 16 | a));
        var png = new List<byte> { 0x89, (byte)'P', (byte)'N', (byte)'G', 0x0D, 0x0A, 0x1A, 0x0A };
        png.AddRange(Chunk("IHDR", new byte[] { 0, 0, 0, 2, 0, 0, 0, 2, 8, 0, 0, 0, 0 }));
        png.AddRange(Chunk("IDAT", zlib.ToArray()));
        png.AddRange(Chunk("IEND", new byte[0]));
        return png.ToArray();
    }

    static byte[] Chunk(string type, byte[] content)
    {
        byte[] typeAndContent = Encoding.ASCII.GetBytes(type).Concat(content).ToArray();
        uint crc = 0xFFFFFFFF;
        foreach (byte x in typeAndContent)
        {
            crc ^= x;
            for (int k = 0; k < 8; k++) crc = (crc & 1) != 0 ? 0xEDB88320 ^ (crc >> 1) : crc >> 1;
        }
        return BigEndian((uint)content.Length).Concat(typeAndContent).Concat(BigEndian(~crc)).ToArray();
    }

    static byte[] BigEndian(uint value)
    {
        return new[] { (byte)(value >> 24), (byte)(value >> 16), (byte)(value >> 8), (byte)value };
    }
}
