// Stand-in for the phone: starts the app's launcher activity on the Android stand-in, passes a user's commands from standard input and prints the screen.
using System;
using System.Collections.Generic;
using System.Linq;
using System.Reflection;
using System.Text;
using Android.App;
using Android.Content;
using Android.OS;
using Android.Views;
using Android.Widget;

/// <summary>
/// Each menu command builds a fresh Menu through OnCreateOptionsMenu and never calls
/// OnPrepareOptionsMenu, unlike Android, which keeps the menu from its first creation and calls
/// OnPrepareOptionsMenu before each showing; the menu appears as a LinearLayout overlay of
/// TextViews.
/// </summary>
public class Phone
{
    public Phone(bool offline, string app = "PriteRo")
    {
        Host.Reset(Assembly.Load(app));
        Android.Net.ConnectivityManager.Offline = offline;
    }

    public string Start()
    {
        return Run(() => Host.Start(Application.Instance, new Intent(Application.Instance, Host.Launcher)));
    }

    public string Do(string line)
    {
        var words = line.Trim().Split(' ', 2);
        string arg = words.Length > 1 ? words[1].Trim() : "";
        switch (words[0])
        {
            case "screen": return Run(() => { });
            case "tap": return Run(() => Tap(arg));
            case "swipe": return Run(() => Swipe(arg == "right"));
            case "pull": return Run(() => { var pull = (Android.Support.V4.Widget.SwipeRefreshLayout)Find(arg, 0); pull.Refreshing = true; pull.Listener?.OnRefresh(); });
            case "scroll": return Run(() => ((RowList)Find(arg, 0)).ScrollToEnd());
            case "drawer": return Run(() => All(Top.Content).Select(p => p.Last()).OfType<Android.Support.V4.Widget.DrawerLayout>().First().OpenDrawer(Android.Support.V4.View.GravityCompat.Start));
            case "menu": return Run(Menu);
            case "back": return Run(Back);
            case "push": return Run(() => Push(arg));
            case "notification": return Run(() => Notify(int.Parse(arg)));
            default: return "commands: screen, tap ID [N], tap \"TEXT\", swipe right|left, pull ID, scroll ID, drawer, menu, back, push TOPIC key=value;key=value, notification N, quit\n";
        }
    }

    string Run(Action action)
    {
        try
        {
            action();
        }
        catch (ArgumentException e)
        {
            Host.Events.Add(e.Message);
        }
        catch (Exception e)
        {
            Host.Crash(e);
        }
        var text = new StringBuilder();
        string last = null;
        Action print = () =>
        {
            string screen = Screen();
            if (screen != last)
                text.Append(screen);
            last = screen;
        };
        Looper.RunUntilIdle(print);
        print();
        return text.ToString();
    }

    static Activity Top => Host.Top ?? throw new ArgumentException("the app is not in front");

    static IEnumerable<List<View>> Shown(View view, List<View> path)
    {
        if (view == null || view.Visibility != ViewStates.Visible)
            yield break;
        path = new List<View>(path) { view };
        yield return path;
        foreach (var child in view.Shown.ToList())
            foreach (var p in Shown(child, path))
                yield return p;
    }

    static IEnumerable<List<View>> All(View view) => Shown(view, new List<View>()).Concat(Top.Overlays.SelectMany(o => Shown(o, new List<View>())));

    static string IdName(int id)
    {
        try
        {
            return Host.Name("Id", id);
        }
        catch (Exception)
        {
            return null;
        }
    }

    static List<View> Path(string target, int n)
    {
        var found = All(Top.Content).Where(p => target.StartsWith("\"") ? (p.Last() as TextView)?.Text == target.Trim('"') : IdName(p.Last().Id) == target).ToList();
        if (found.Count <= n)
            throw new ArgumentException("no view " + target + (n > 0 ? " " + n : "") + " on the screen");
        return found[n];
    }

    static View Find(string target, int n) => Path(target, n).Last();

    static void Tap(string arg)
    {
        int n = 0;
        if (!arg.StartsWith("\"") && arg.Contains(' '))
        {
            n = int.Parse(arg.Substring(arg.IndexOf(' ') + 1));
            arg = arg.Substring(0, arg.IndexOf(' '));
        }
        var path = Path(arg, n);
        path.Reverse();
        if (path.FirstOrDefault(v => v.Clickable) is View view)
            view.PerformClick();
        else
            Host.Events.Add("nothing happened");
    }

    static void Swipe(bool right)
    {
        var view = All(Top.Content).Select(p => p.Last()).FirstOrDefault(v => v.TouchListener != null);
        if (view != null)
        {
            view.TouchListener.OnTouch(view, new MotionEvent(MotionEventActions.Down, right ? 100 : 500, 300));
            view.TouchListener.OnTouch(view, new MotionEvent(MotionEventActions.Up, right ? 500 : 100, 300));
        }
        else if (All(Top.Content).Select(p => p.Last()).OfType<Android.Support.V4.View.ViewPager>().FirstOrDefault() is Android.Support.V4.View.ViewPager pager)
            pager.CurrentItem += right ? -1 : 1;
    }

    static void Menu()
    {
        var activity = Top;
        var menu = new Android.Views.Menu();
        if (!activity.OnCreateOptionsMenu(menu))
            return;
        var popup = new LinearLayout(activity) { Tag = menu };
        foreach (var item in menu.Items)
        {
            var entry = new TextView(activity) { Text = item.Title };
            entry.Click += (s, e) =>
            {
                activity.Overlays.Remove(popup);
                activity.OnOptionsItemSelected(item);
            };
            popup.AddView(entry);
        }
        activity.Overlays.Add(popup);
    }

    static void Back()
    {
        var activity = Top;
        var popup = activity.Overlays.LastOrDefault(o => o.Tag is Android.Views.Menu);
        if (popup != null)
            activity.Overlays.Remove(popup);
        else
            activity.OnBackPressed();
    }

    static void Push(string arg)
    {
        var parts = arg.Split(' ', 2);
        var data = new Dictionary<string, string>();
        foreach (var pair in (parts.Length > 1 ? parts[1] : "").Split(';', StringSplitOptions.RemoveEmptyEntries))
            data[pair.Substring(0, pair.IndexOf('='))] = pair.Substring(pair.IndexOf('=') + 1);
        Firebase.Messaging.FirebaseMessaging.Deliver(parts[0], data);
    }

    static void Notify(int n)
    {
        var notification = Host.Notifications[n].Value;
        if (notification.AutoCancel)
            Host.Notifications.RemoveAt(n);
        if (notification.ContentIntent != null)
            Host.Start(notification.ContentIntent.Context, notification.ContentIntent.Intent);
    }

    static string Screen()
    {
        var text = new StringBuilder();
        var top = Host.Top;
        if (top == null)
            text.AppendLine("== home screen (the app is not in front) ==");
        else
        {
            text.AppendLine("== " + top.GetType().Name + " ==");
            foreach (var path in All(top.Content))
            {
                var view = path.Last();
                string id = IdName(view.Id);
                text.AppendLine((new string(' ', 2 * (path.Count - 1)) + view.GetType().Name + (id != null ? " " + id : "") + " " + view.Describe()).TrimEnd());
            }
        }
        for (int i = 0; i < Host.Notifications.Count; i++)
            text.AppendLine("[notification " + i + "] " + Host.Notifications[i].Value);
        foreach (var e in Host.Events)
            text.AppendLine("* " + e);
        Host.Events.Clear();
        return text.ToString();
    }

    static void Main(string[] args)
    {
        Console.OutputEncoding = Encoding.UTF8;
        var phone = new Phone(args.Contains("--offline"));
        Console.Write(phone.Start());
        string line;
        while ((line = Console.ReadLine()) != null && line.Trim() != "quit")
            if (line.Trim() != "")
                Console.Write(phone.Do(line));
    }
}
