// Stand-in for the audiobook service's server, which can't be had: a small working replacement
// written from the client's callers (AsynchSocketManager, Packet, HxzForm.HandlePacket). It answers version, notice,
// browse, commend, recent, search and introduce from catalogue.txt over TCP, and serves the
// chapters' media over HTTP from media/. It prints each request it gets.
// Options: --port N (TCP, 9180), --http N (HTTP, 9181), --version V (the version it answers).
using System;
using System.Collections.Generic;
using System.IO;
using System.Net;
using System.Net.Sockets;
using System.Text;
using System.Threading;
using System.Xml;

class StubServer
{
    class Item
    {
        public int id, parent, type;
        public string name, url;
    }

    static readonly Dictionary<int, Item> items = new Dictionary<int, Item>();
    static readonly List<Item> order = new List<Item>();
    static readonly Dictionary<string, List<int>> lists = new Dictionary<string, List<int>>();
    static readonly Dictionary<int, string> intros = new Dictionary<int, string>();
    static string version, upgradeUrl, notice;
    static string folder;

    static void Main(string[] args)
    {
        int port = 9180, httpPort = 9181;
        string answerVersion = null;
        for (int i = 0; i + 1 < args.Length; i += 2)
        {
            if (args[i] == "--port") port = int.Parse(args[i + 1]);
            else if (args[i] == "--http") httpPort = int.Parse(args[i + 1]);
            else if (args[i] == "--version") answerVersion = args[i + 1];
        }
        folder = AppDomain.CurrentDomain.BaseDirectory;
        Load(Path.Combine(folder, "catalogue.txt"));
        version = answerVersion ?? version;

        HttpListener http = new HttpListener();
        http.Prefixes.Add("http://*:" + httpPort + "/");
        http.Start();
        new Thread(() => ServeMedia(http)) { IsBackground = true }.Start();

        TcpListener listener = new TcpListener(IPAddress.Loopback, port);
        listener.Start();
        Console.WriteLine("stub server: TCP {0}, HTTP {1}, version {2}", port, httpPort, version);
        while (true)
        {
            TcpClient client = listener.AcceptTcpClient();
            new Thread(() => Serve(client)) { IsBackground = true }.Start();
        }
    }

    static void Load(string path)
    {
        foreach (string line in File.ReadAllLines(path, Encoding.UTF8))
        {
            if (line.Length == 0 || line[0] == '#') continue;
            string[] f = line.Split('\t');
            switch (f[0])
            {
                case "version": version = f[1]; upgradeUrl = f[2]; break;
                case "notice": notice = f[1]; break;
                case "item":
                    Item item = new Item { id = int.Parse(f[1]), parent = int.Parse(f[2]), type = int.Parse(f[3]), name = f[4], url = f.Length > 5 ? f[5] : "" };
                    items[item.id] = item;
                    order.Add(item);
                    break;
                case "list": lists[f[1]] = new List<int>(Array.ConvertAll(f[2].Split(' '), int.Parse)); break;
                case "intro": intros[int.Parse(f[1])] = f[2]; break;
            }
        }
    }

    static void Serve(TcpClient client)
    {
        NetworkStream stream = client.GetStream();
        StreamReader reader = new StreamReader(stream, new UTF8Encoding(false));
        string line;
        while ((line = reader.ReadLine()) != null)
        {
            Console.WriteLine("request: " + line);
            XmlDocument doc = new XmlDocument();
            doc.LoadXml(line);
            string m = doc.DocumentElement.GetAttribute("m");
            List<string> p = new List<string>();
            foreach (XmlElement e in doc.DocumentElement.GetElementsByTagName("p")) p.Add(e.GetAttribute("v"));
            byte[] reply = Answer(m, p);
            if (reply != null)
            {
                lock (stream) stream.Write(reply, 0, reply.Length);
            }
        }
        client.Close();
    }

    static byte[] Answer(string m, List<string> p)
    {
        Body body = new Body();
        switch (m)
        {
            case "version":
                body.String(version).String(upgradeUrl);
                return body.Frame(100);
            case "notice":
                return body.String(notice).Frame(11);
            case "browse":
                return ListBody(body, order.FindAll(i => i.parent == int.Parse(p[0])), int.Parse(p[1]), int.Parse(p[2])).Frame(10);
            case "commend":
                return ListBody(body, Listed(p[0]), int.Parse(p[1]), int.Parse(p[2])).Frame(12);
            case "recent":
                return ListBody(body, Listed("recent"), int.Parse(p[0]), int.Parse(p[1])).Frame(14);
            case "search":
                List<Item> found = p[0].Length == 0 ? new List<Item>() : order.FindAll(i => i.name.Contains(p[0]));
                return ListBody(body, found, int.Parse(p[1]), int.Parse(p[2])).Frame(9);
            case "introduce":
                int id = int.Parse(p[0]);
                return body.Int(id).String(Intro(id)).Frame(15);
            default:
                return null;
        }
    }

    static List<Item> Listed(string name)
    {
        List<int> ids;
        return lists.TryGetValue(name, out ids) ? ids.ConvertAll(id => items[id]) : new List<Item>();
    }

    /// <summary>An item without an introduction of its own shows its parent's, as a chapter its book's.</summary>
    static string Intro(int id)
    {
        string text;
        while (!intros.TryGetValue(id, out text) && items.ContainsKey(id)) id = items[id].parent;
        return text ?? "";
    }

    static Body ListBody(Body body, List<Item> all, int start, int count)
    {
        int end = Math.Max(start, Math.Min(all.Count, start + count));
        body.Short(all.Count).Short(start).Int(0).Short(end - start);
        for (int i = start; i < end; i++)
        {
            body.String(all[i].name).Int(all[i].id).Byte(all[i].type).String(all[i].url);
        }
        return body;
    }

    /// <summary>Media files are sent a kilobyte at a time, as a slow phone network would.</summary>
    static void ServeMedia(HttpListener http)
    {
        while (true)
        {
            HttpListenerContext context = http.GetContext();
            Console.WriteLine("http: " + context.Request.Url.AbsolutePath);
            string name = Path.GetFileName(context.Request.Url.AbsolutePath);
            string path = Path.Combine(folder, "media", name);
            HttpListenerResponse response = context.Response;
            if (name.Length == 0 || !File.Exists(path))
            {
                response.StatusCode = 404;
                response.Close();
                continue;
            }
            byte[] bytes = File.ReadAllBytes(path);
            new Thread(() =>
            {
                try
                {
                    response.ContentLength64 = bytes.Length;
                    for (int sent = 0; sent < bytes.Length; sent += 1024)
                    {
                        response.OutputStream.Write(bytes, sent, Math.Min(1024, bytes.Length - sent));
                        Thread.Sleep(50);
                    }
                    response.Close();
                }
                catch (Exception e)
                {
                    Console.WriteLine("http: " + e.Message);
                }
            }) { IsBackground = true }.Start();
        }
    }

    /// <summary>Frame body: big-endian ints and shorts, strings as a short length and UTF-8 bytes.</summary>
    class Body
    {
        readonly MemoryStream bytes = new MemoryStream();

        public Body Byte(int v) { bytes.WriteByte((byte)v); return this; }
        public Body Short(int v) { return Byte(v >> 8).Byte(v); }
        public Body Int(int v) { return Short(v >> 16).Short(v); }

        public Body String(string s)
        {
            byte[] b = Encoding.UTF8.GetBytes(s);
            Short(b.Length);
            bytes.Write(b, 0, b.Length);
            return this;
        }

        public byte[] Frame(int type)
        {
            byte[] header = Encoding.ASCII.GetBytes(string.Format("{0:X4}{1:X4}", type, bytes.Length));
            byte[] frame = new byte[header.Length + bytes.Length];
            header.CopyTo(frame, 0);
            bytes.ToArray().CopyTo(frame, header.Length);
            return frame;
        }
    }
}
