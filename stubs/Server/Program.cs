// Stand-in for the servers newsportal.example and pritero.example: one HTTP server that answers their endpoints from a data folder.
using System;
using System.Collections.Generic;
using System.Globalization;
using System.IO;
using System.Linq;
using System.Net;
using System.Text;
using System.Text.Json.Nodes;
using System.Threading;

public class NewsServer
{
    readonly HttpListener listener = new HttpListener();
    readonly string data;
    readonly DateTime started = DateTime.Now;

    public NewsServer(int port, string data)
    {
        this.data = data;
        listener.Prefixes.Add("http://127.0.0.1:" + port + "/");
    }

    public void Start()
    {
        listener.Start();
        new Thread(() =>
        {
            while (listener.IsListening)
            {
                HttpListenerContext context;
                try
                {
                    context = listener.GetContext();
                }
                catch (Exception)
                {
                    return;
                }
                Answer(context);
            }
        }) { IsBackground = true }.Start();
    }

    public void Stop() => listener.Close();

    JsonArray Load(string name) => (JsonArray)JsonNode.Parse(File.ReadAllText(Path.Combine(data, name)));

    static string S(JsonNode node, string name) => node[name]?.ToString() ?? "";

    DateTime Time(string posttime)
    {
        if (posttime.StartsWith("-"))
        {
            double amount = double.Parse(posttime.Substring(1, posttime.Length - 2), CultureInfo.InvariantCulture);
            char unit = posttime[posttime.Length - 1];
            return started.AddMinutes(-amount * (unit == 'd' ? 1440 : unit == 'h' ? 60 : 1));
        }
        return DateTime.ParseExact(posttime, "yyyy-MM-dd HH:mm", CultureInfo.InvariantCulture);
    }

    JsonObject Post(JsonNode post)
    {
        var time = Time(S(post, "posttime"));
        var result = new JsonObject();
        foreach (var name in new[] { "postid", "posttitle", "postcatname", "posturl", "postdata", "imagename", "videourl", "postShortDesc", "username", "imageuser" })
            result[name] = S(post, name);
        result["posttime"] = time.ToString("yyyy-MM-dd HH:mm", CultureInfo.InvariantCulture);
        result["hours"] = (DateTime.Now - time).TotalHours.ToString("0.####", CultureInfo.InvariantCulture);
        return result;
    }

    JsonArray Page(Func<JsonNode, bool> match, string pageid, string noofpost)
    {
        var posts = Load("posts.json").Where(match).ToList();
        long below = long.Parse(pageid);
        var page = new JsonArray();
        foreach (var post in posts.Where(p => long.Parse(S(p, "postid")) < below).OrderByDescending(p => long.Parse(S(p, "postid"))).Take(int.Parse(noofpost)))
            page.Add(Post(post));
        return new JsonArray(new JsonObject { ["postcount"] = posts.Count.ToString(), ["listpostroot"] = page });
    }

    JsonArray Pick(string file, params string[] names)
    {
        var result = new JsonArray();
        foreach (var item in Load(file))
        {
            var o = new JsonObject();
            foreach (var name in names)
                o[name] = S(item, name);
            result.Add(o);
        }
        return result;
    }

    void Answer(HttpListenerContext context)
    {
        var q = context.Request.QueryString;
        string path = context.Request.Url.AbsolutePath;
        byte[] body;
        string type = "application/json; charset=utf-8";
        int status = 200;
        try
        {
            JsonNode json = null;
            if (path == "/ListAllCategory.asmx/ListCat")
                json = Pick("categories.json", "posttitle", "catid");
            else if (path == "/listAllSubCategory.asmx/ListSubCat")
                json = new JsonArray(Load("categories.json").Where(c => S(c, "posttitle") == q["catname"]).SelectMany(c => c["subcategories"]?.AsArray() ?? new JsonArray()).Select(s => (JsonNode)new JsonObject { ["posttitle"] = s.ToString() }).ToArray());
            else if (path == "/ListFeaturedPost.asmx/ListFeatured")
                json = Page(p => S(p, "featured") == "true", q["pageid"], q["noofpost"]);
            else if (path == "/listpostbyid.asmx/ListTutorial")
                json = Page(p => S(p, "postcatname") == q["catname"] || S(p, "postsubcat") == q["catname"], q["pageid"], q["noofpost"]);
            else if (path == "/listalluser.asmx/ListUser")
                json = Pick("users.json", "posttitle", "catid", "posturl");
            if (json != null)
                body = Encoding.UTF8.GetBytes(json.ToJsonString(new System.Text.Json.JsonSerializerOptions { Encoder = System.Text.Encodings.Web.JavaScriptEncoder.UnsafeRelaxedJsonEscaping }));
            else
            {
                string file = Path.GetFullPath(Path.Combine(data, Uri.UnescapeDataString(path).TrimStart('/')));
                if (!file.StartsWith(Path.GetFullPath(data)) || !File.Exists(file))
                    throw new FileNotFoundException(path);
                body = File.ReadAllBytes(file);
                type = "application/octet-stream";
            }
        }
        catch (FileNotFoundException)
        {
            status = 404;
            body = Encoding.UTF8.GetBytes("not found");
            type = "text/plain";
        }
        catch (Exception e)
        {
            status = 500;
            body = Encoding.UTF8.GetBytes(e.Message);
            type = "text/plain";
        }
        context.Response.StatusCode = status;
        context.Response.ContentType = type;
        context.Response.OutputStream.Write(body);
        context.Response.Close();
    }

    static void Main(string[] args)
    {
        var server = new NewsServer(int.Parse(args[0]), args[1]);
        server.Start();
        Console.WriteLine("serving " + args[1] + " on 127.0.0.1:" + args[0]);
        Thread.Sleep(Timeout.Infinite);
    }
}
