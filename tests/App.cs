/*
 * Sets up a throwaway world for each test: a temporary data folder holding category, post and user
 * JSON plus small image files, a NewsServer on a free loopback port serving it, and environment
 * variables pointing the app's two hosts and its storage at them, before a Phone is built. Tests
 * then drive the app through Start and Do and read the printed screens, and Dispose stops the
 * server and deletes the folder.
 */
using System;
using System.Collections.Generic;
using System.IO;
using System.Linq;
using System.Net;
using System.Net.Sockets;
using System.Text.Json;

[assembly: Xunit.CollectionBehavior(DisableTestParallelization = true)]

/// <summary>
/// Test parallelization is turned off because environment variables are process-wide and each Phone
/// resets the shared Host, so two App instances at once would overwrite each other.
/// </summary>
public class App : IDisposable
{
    /// <summary>
    /// A fresh GUID per instance keeps tests from reading each other's files.
    /// </summary>
    public readonly string Data = Path.Combine(Path.GetTempPath(), "pritero-test-" + Guid.NewGuid().ToString("N"));
    public readonly string Storage;
    NewsServer server;
    public Phone Phone;

    /// <summary>
    /// Width and height fill only the low two bytes of their four-byte big-endian fields, so sizes
    /// wrap above 65535; for example, w = 300 gives bytes 1 and 44.
    /// </summary>
    public static byte[] Png(int w, int h) => new byte[] { 137, 80, 78, 71, 13, 10, 26, 10, 0, 0, 0, 13, 73, 72, 68, 82, 0, 0, (byte)(w >> 8), (byte)w, 0, 0, (byte)(h >> 8), (byte)h, 8, 0, 0, 0, 0 };

    /// <summary>
    /// Height is written before width, each as two big-endian bytes.
    /// </summary>
    public static byte[] Jpeg(int w, int h) => new byte[] { 0xFF, 0xD8, 0xFF, 0xC0, 0, 11, 8, (byte)(h >> 8), (byte)h, (byte)(w >> 8), (byte)w, 1, 1, 0x11, 0, 0xFF, 0xD9 };

    /// <summary>
    /// Property names become the JSON keys NewsServer reads; age goes into posttime as given,
    /// either relative like "-2h" or absolute, and image = false points at missing.png, which is
    /// never written.
    /// </summary>
    public static object Post(int id, string cat, string age, bool featured = false, string sub = "", bool image = true) => new
    {
        postid = id.ToString(), posttitle = "खबर " + id, postcatname = cat, postsubcat = sub, posttime = age, posturl = "u" + id, postdata = "पूरी खबर " + id,
        imagename = "../blogimages/" + (image ? "p.png" : "missing.png"), videourl = "", postShortDesc = "छोटी " + id, featured, username = "", imageuser = ""
    };

    public App(IEnumerable<object> posts = null, bool offline = false, bool serverUp = true)
    {
        // Storage lies inside Data, so Dispose removes it together with the served files.
        Storage = Path.Combine(Data, "sdcard");
        Directory.CreateDirectory(Data);
        Write("categories.json", new[] { new { catid = "1", posttitle = "राजनीति", subcategories = new[] { "चुनाव", "संसद" } }, new { catid = "2", posttitle = "खेल", subcategories = new string[0] } });
        // Default posts have ids 3, 2 and 1, with 3 and 2 featured and 3 and 1 in the same
        // category under different subcategories.
        Write("posts.json", posts ?? new[] { Post(3, "राजनीति", "-2h", true, "चुनाव"), Post(2, "खेल", "-30m", true), Post(1, "राजनीति", "-3d", false, "संसद") });
        Write("users.json", new[] { new { catid = "1", posttitle = "अमित", posturl = "संपादक" }, new { catid = "9", posttitle = "प्रिया", posturl = "डेवलपर" } });
        File("blogimages/catimages/icon/1.png", Png(32, 32));
        File("blogimages/catimages/icon/2.png", Png(32, 32));
        File("blogimages/p.png", Png(120, 80));
        File("profileimages/mthumb/1.jpg", Jpeg(64, 48));
        // Binding port 0 lets the OS pick a free port; the listener is stopped so NewsServer can
        // take it, and with serverUp false nothing listens there.
        var probe = new TcpListener(IPAddress.Loopback, 0);
        probe.Start();
        int port = ((IPEndPoint)probe.LocalEndpoint).Port;
        probe.Stop();
        if (serverUp)
        {
            server = new NewsServer(port, Data);
            server.Start();
        }
        Environment.SetEnvironmentVariable("STANDIN_HOSTS", "newsportal.example=127.0.0.1:" + port + " pritero.example=127.0.0.1:" + port);
        Environment.SetEnvironmentVariable("STANDIN_STORAGE", Storage);
        Phone = new Phone(offline);
    }

    /// <summary>
    /// System.IO.File is named in full because the File method below hides the type inside this
    /// class.
    /// </summary>
    public void Write(string name, object value) => System.IO.File.WriteAllText(Path.Combine(Data, name), JsonSerializer.Serialize(value));

    public void File(string name, byte[] bytes)
    {
        Directory.CreateDirectory(Path.GetDirectoryName(Path.Combine(Data, name)));
        System.IO.File.WriteAllBytes(Path.Combine(Data, name), bytes);
    }

    public string Start() => Phone.Start();

    /// <summary>
    /// Commands run in order and their outputs are joined unchanged.
    /// </summary>
    public string Do(params string[] commands) => string.Join("", commands.Select(Phone.Do));

    /// <summary>
    /// Keeps the text from the last "== " heading on, which is the last screen printed; output with
    /// no heading makes Substring throw.
    /// </summary>
    public static string Last(string output) => output.Substring(output.LastIndexOf("== "));

    /// <summary>
    /// server is null when the App was built with serverUp false.
    /// </summary>
    public void Dispose()
    {
        server?.Stop();
        Directory.Delete(Data, true);
    }
}
