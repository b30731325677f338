// Stand-in for the program's web service, which can't be had: an HTTP server on 127.0.0.1 that the
// program reaches through the standard http_proxy setting, so that it keeps its own http://
// addresses (from the string table). It answers the network probe; the program-version query with
// the version, log and installer that it is started with; the firmware query, whose device version
// must read as a number, with the firmware version, log and file that it is started with (either
// not offered: not found); downloads of the files in its folder; and the activation request, which
// it always refuses, as a licence server does (an empty answer).
using System;
using System.Collections.Generic;
using System.Globalization;
using System.IO;
using System.Net;
using System.Net.Sockets;
using System.Text;
using System.Threading;
using Newtonsoft.Json;
using StringResources;

public class WebServiceStandIn
{
    public string AppVersion, AppLog, Installer;
    public float? FirmwareVersion;
    public string FirmwareLog, Firmware;
    public string Files = ".";

    private readonly string service = StringTable.GetString545();
    private TcpListener listener;

    public int Start(int port)
    {
        listener = new TcpListener(IPAddress.Loopback, port);
        listener.Start();
        new Thread(Accept) { IsBackground = true }.Start();
        return ((IPEndPoint)listener.LocalEndpoint).Port;
    }

    public void Stop()
    {
        listener.Stop();
    }

    private void Accept()
    {
        try
        {
            while (true)
            {
                TcpClient client = listener.AcceptTcpClient();
                new Thread(() => Serve(client)) { IsBackground = true }.Start();
            }
        }
        catch (SocketException)
        {
        }
    }

    private void Serve(TcpClient client)
    {
        using (client)
        using (NetworkStream stream = client.GetStream())
        {
            List<byte> head = new List<byte>();
            while (head.Count < 4 || Encoding.ASCII.GetString(head.GetRange(head.Count - 4, 4).ToArray()) != "\r\n\r\n")
            {
                int next = stream.ReadByte();
                if (next < 0)
                    return;
                head.Add((byte)next);
            }
            string[] lines = Encoding.ASCII.GetString(head.ToArray()).Split(new[] { "\r\n" }, StringSplitOptions.RemoveEmptyEntries);
            string[] request = lines[0].Split(' ');
            string host = "", length = "0";
            foreach (string line in lines)
            {
                if (line.StartsWith("Host:", StringComparison.OrdinalIgnoreCase))
                    host = line.Substring(5).Trim();
                if (line.StartsWith("Content-Length:", StringComparison.OrdinalIgnoreCase))
                    length = line.Substring(15).Trim();
            }
            byte[] body = new byte[int.Parse(length)];
            for (int read = 0; read < body.Length; read += stream.Read(body, read, body.Length - read)) { }
            string url = request[1].StartsWith("/") ? "http://" + host + request[1] : request[1];
            byte[] answer = Answer(url);
            string status = answer == null ? "404 Not Found" : "200 OK";
            answer = answer ?? new byte[0];
            byte[] header = Encoding.ASCII.GetBytes("HTTP/1.1 " + status + "\r\nContent-Type: application/octet-stream\r\nContent-Length: " + answer.Length + "\r\nConnection: close\r\n\r\n");
            stream.Write(header, 0, header.Length);
            stream.Write(answer, 0, answer.Length);
        }
    }

    /// <summary>The answer to a request for the address, or null where there is none.</summary>
    public byte[] Answer(string url)
    {
        if (url == StringTable.GetString403())
            return Encoding.UTF8.GetBytes("ok");
        if (url == service + StringTable.GetString398())
            return AppVersion == null ? null : Json(new { version = AppVersion, url = service + "files/" + Installer, log = AppLog });
        if (url.StartsWith(service + StringTable.GetString405()))
            return FirmwareVersion == null || !IsVersion(url.Substring((service + StringTable.GetString405()).Length).Split('&')[0]) ? null : Json(new { url = service + "files/" + Firmware, version = FirmwareVersion, log = FirmwareLog });
        if (url == StringTable.GetString1())
            return new byte[0];
        string file = url.StartsWith(service + "files/") ? Path.Combine(Files, Path.GetFileName(url)) : null;
        return file != null && File.Exists(file) ? File.ReadAllBytes(file) : null;
    }

    /// <summary>Whether the device's version in a firmware query reads as a number (1.02).</summary>
    private static bool IsVersion(string text)
    {
        float version;
        return float.TryParse(text, NumberStyles.Float, CultureInfo.InvariantCulture, out version);
    }

    private static byte[] Json(object value)
    {
        return Encoding.UTF8.GetBytes(JsonConvert.SerializeObject(value));
    }

    /// <summary>Options: --port N (8080), --files DIR (the files it serves), --app-version X.YY
    /// --app-log TEXT --installer NAME (the program update), --firmware-version X.YY
    /// --firmware-log TEXT --firmware NAME (the firmware update; the program adds the language
    /// suffix, so the folder holds NAME_ru, _en and _it).</summary>
    public static void Main(string[] args)
    {
        Dictionary<string, string> options = new Dictionary<string, string>();
        for (int i = 0; i + 1 < args.Length; i += 2)
            options[args[i]] = args[i + 1];
        Func<string, string> option = name => options.ContainsKey(name) ? options[name] : null;
        WebServiceStandIn service = new WebServiceStandIn
        {
            Files = option("--files") ?? ".",
            AppVersion = option("--app-version"),
            AppLog = option("--app-log"),
            Installer = option("--installer"),
            FirmwareVersion = option("--firmware-version") == null ? (float?)null : float.Parse(option("--firmware-version"), System.Globalization.CultureInfo.InvariantCulture),
            FirmwareLog = option("--firmware-log"),
            Firmware = option("--firmware")
        };
        int port = service.Start(int.Parse(option("--port") ?? "8080"));
        Console.WriteLine("Listening on 127.0.0.1:" + port + "; start the program with http_proxy=http://127.0.0.1:" + port);
        Thread.Sleep(Timeout.Infinite);
    }
}
