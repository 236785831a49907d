// Stand-in for the Android framework's app model (Mono.Android): the main loop, activities, services, intents, resources, permissions and notifications.
using System;
using System.Collections.Generic;
using System.IO;
using System.Linq;
using System.Reflection;
using System.Xml.Linq;
using Android.Content;
using Android.Content.Res;
using Android.OS;
using Android.Views;

namespace Android.App
{
    public static class Host
    {
        public static Assembly App;
        public static readonly List<Activity> Activities = new List<Activity>();
        public static readonly List<string> Events = new List<string>();
        public static readonly List<KeyValuePair<int, Notification>> Notifications = new List<KeyValuePair<int, Notification>>();
        public static readonly HashSet<string> Topics = new HashSet<string>();
        public static readonly HashSet<string> Granted = new HashSet<string>();
        public static readonly HashSet<string> Channels = new HashSet<string>();

        public static string Dir => Path.GetDirectoryName(App.Location);

        public static XElement Manifest => XElement.Load(Path.Combine(Dir, "Properties", "AndroidManifest.xml"));

        public static Activity Top => Activities.LastOrDefault();

        public static void Reset(Assembly app)
        {
            App = app;
            Java.Interop.TypeManager.RegisterAll(app);
            Looper.Clear();
            Activities.Clear();
            Events.Clear();
            Notifications.Clear();
            Topics.Clear();
            Granted.Clear();
            Channels.Clear();
        }

        public static Type Launcher => App.GetTypes().First(t => t.GetCustomAttribute<ActivityAttribute>()?.MainLauncher == true);

        public static Type Find(string kind) => App.GetTypes().First(t => t.Name == "Resource").GetNestedType(kind);

        public static int Id(string kind, string name)
        {
            var field = Find(kind)?.GetField(name);
            if (field == null)
                throw new Resources.NotFoundException(kind + "/" + name);
            return (int)field.GetValue(null);
        }

        public static string Name(string kind, int id)
        {
            var field = Find(kind)?.GetFields().FirstOrDefault(f => (int)f.GetValue(null) == id);
            if (field == null)
                throw new Resources.NotFoundException("Resource ID #0x" + id.ToString("x"));
            return field.Name;
        }

        public static string File(string kind, int id, string ext) => Path.Combine(Dir, "Resources", kind, Name(kind.Substring(0, 1).ToUpper() + kind.Substring(1), id) + ext);

        public static void Start(Context from, Intent intent, Bundle saved = null)
        {
            // Intents without a component class from this app are only logged in Events; Android
            // would resolve an implicit intent to a matching activity of any app.
            if (intent.Component == null || !typeof(Activity).IsAssignableFrom(intent.Component) || intent.Component.Assembly != App)
            {
                Events.Add("sent to another app: " + intent.Describe());
                return;
            }
            if ((intent.Flags & ActivityFlags.ClearTop) != 0)
            {
                int index = Activities.FindIndex(a => a.GetType() == intent.Component);
                if (index >= 0)
                    while (Activities.Count > index)
                        Activities[Activities.Count - 1].Finish();
            }
            var activity = (Activity)Activator.CreateInstance(intent.Component);
            activity.Intent = intent;
            Activities.Add(activity);
            // OnCreate runs inside StartActivity before it returns, and no later lifecycle calls
            // follow; Android creates the activity asynchronously after the call returns.
            activity.Create(saved);
        }

        public static void Crash(Exception e)
        {
            Events.Add("the app stopped: " + (e.InnerException ?? e).GetType().Name + ": " + (e.InnerException ?? e).Message);
            Activities.Clear();
            Looper.Clear();
        }
    }

    public class Application : Context
    {
        public static readonly Application Instance = new Application();
    }

    [AttributeUsage(AttributeTargets.Class)]
    public class ActivityAttribute : Attribute
    {
        public string Label { get; set; }
        public string Theme { get; set; }
        public bool MainLauncher { get; set; }
        public string Name { get; set; }
    }

    [AttributeUsage(AttributeTargets.Class)]
    public class ServiceAttribute : Attribute
    {
        public string Name { get; set; }
    }

    [AttributeUsage(AttributeTargets.Class, AllowMultiple = true)]
    public class IntentFilterAttribute : Attribute
    {
        public string[] Actions { get; }
        public IntentFilterAttribute(string[] actions) { Actions = actions; }
    }

    public class Activity : Context
    {
        public Intent Intent { get; set; }
        public Window Window { get; } = new Window();
        public View Content { get; private set; }
        public readonly List<View> Overlays = new List<View>();

        internal void Create(Bundle saved) => OnCreate(saved);

        protected virtual void OnCreate(Bundle savedInstanceState) { }

        public void SetContentView(int layoutResID) => Content = LayoutInflater.Inflate(layoutResID, null);

        public LayoutInflater LayoutInflater => LayoutInflater.From(this);

        public MenuInflater MenuInflater => new MenuInflater();

        public T FindViewById<T>(int id) where T : View => (T)FindViewById(id);

        public View FindViewById(int id) => Content?.FindViewById(id);

        /// <summary>
        /// Removes the activity from the stack at once and runs no further lifecycle callbacks,
        /// while Android finishes it asynchronously through its lifecycle.
        /// </summary>
        public void Finish() => Host.Activities.Remove(this);

        /// <summary>
        /// Runs the action at once on the calling thread; Android does so only on the UI thread and
        /// otherwise posts it to the UI thread's queue.
        /// </summary>
        public void RunOnUiThread(Action action) => action();

        public void Recreate()
        {
            int index = Host.Activities.IndexOf(this);
            if (index < 0)
                return;
            var activity = (Activity)Activator.CreateInstance(GetType());
            activity.Intent = Intent;
            Host.Activities[index] = activity;
            // The new instance gets an empty Bundle, so no state carries over; Android passes the
            // bundle filled by OnSaveInstanceState.
            activity.Create(new Bundle());
        }

        public virtual void OnBackPressed() => Finish();

        public virtual bool OnCreateOptionsMenu(IMenu menu) => false;

        public virtual bool OnOptionsItemSelected(IMenuItem item) => false;
    }

    public class Service : Context { }

    public enum ProgressDialogStyle { Spinner = 0, Horizontal = 1 }

    public class ProgressDialog : Java.Lang.Object
    {
        string message;
        /// <summary>
        /// Context and style are ignored, only the message is kept, and there is no Show, so
        /// nothing is displayed, unlike Android's ProgressDialog.
        /// </summary>
        public ProgressDialog(Context context) { }
        public void SetMessage(string message) { this.message = message; }
        public bool Indeterminate { get; set; }
        public int Max { get; set; }
        public void SetProgressStyle(ProgressDialogStyle style) { }
        public void SetCancelable(bool flag) { }
        public void SetCanceledOnTouchOutside(bool cancel) { }
    }

    public enum PendingIntentFlags { UpdateCurrent = 134217728 }

    public class PendingIntent : Java.Lang.Object
    {
        public Intent Intent { get; private set; }
        public Context Context { get; private set; }
        /// <summary>
        /// requestCode and flags are ignored, so each call returns a new PendingIntent; Android
        /// matches existing ones by request code and intent and applies flags such as
        /// UpdateCurrent.
        /// </summary>
        public static PendingIntent GetActivity(Context context, int requestCode, Intent intent, PendingIntentFlags flags) => new PendingIntent { Intent = intent, Context = context };
    }

    public enum NotificationImportance { Default = 3 }

    public class NotificationChannel : Java.Lang.Object
    {
        public string Id { get; }
        public NotificationChannel(string id, string name, NotificationImportance importance) { Id = id; }
    }

    public class Notification : Java.Lang.Object
    {
        public string Title, Text, ChannelId;
        public int SmallIcon;
        public Android.Graphics.Bitmap LargeIcon, Picture;
        public bool AutoCancel;
        public PendingIntent ContentIntent;

        public override string ToString()
        {
            return Title + " — " + Text + " [small icon " + (SmallIcon == 0 ? "none" : Host.Name("Drawable", SmallIcon)) + ", large icon " + (LargeIcon?.ToString() ?? "none") + ", big picture " + (Picture?.ToString() ?? "none") + ", channel " + (ChannelId ?? "none") + "]";
        }
    }

    public class NotificationManager : Java.Lang.Object
    {
        public void CreateNotificationChannel(NotificationChannel channel) => Host.Channels.Add(channel.Id);

        public void Notify(int id, Notification notification)
        {
            if (Build.VERSION.SdkInt >= BuildVersionCodes.O && !Host.Channels.Contains(notification.ChannelId ?? ""))
            {
                Host.Events.Add("notification dropped: no channel");
                return;
            }
            Host.Notifications.RemoveAll(n => n.Key == id);
            Host.Notifications.Add(new KeyValuePair<int, Notification>(id, notification));
            Host.Events.Add("notification: " + notification);
        }
    }
}

namespace Android.OS
{
    public static class Looper
    {
        static readonly List<KeyValuePair<DateTime, Action>> queue = new List<KeyValuePair<DateTime, Action>>();

        public static void Post(Action action) => PostDelayed(action, 0);

        public static void PostDelayed(Action action, long millis)
        {
            var due = DateTime.UtcNow.AddMilliseconds(millis);
            int index = queue.FindIndex(e => e.Key > due);
            queue.Insert(index < 0 ? queue.Count : index, new KeyValuePair<DateTime, Action>(due, action));
        }

        public static void Clear() => queue.Clear();

        public static void RunUntilIdle(Action beforeWait, int waitMillis = 5000)
        {
            var limit = DateTime.UtcNow.AddMilliseconds(waitMillis);
            while (queue.Count > 0 && queue[0].Key <= limit)
            {
                var wait = queue[0].Key - DateTime.UtcNow;
                if (wait > TimeSpan.Zero)
                {
                    beforeWait();
                    System.Threading.Thread.Sleep(wait);
                }
                var action = queue[0].Value;
                queue.RemoveAt(0);
                try
                {
                    action();
                }
                catch (Exception e)
                {
                    Android.App.Host.Crash(e);
                }
            }
        }
    }

    public abstract class AsyncTask<TParams, TProgress, TResult> : Java.Lang.Object
    {
        public AsyncTask<TParams, TProgress, TResult> Execute(params TParams[] @params)
        {
            OnPreExecute();
            // RunInBackground runs later on the looper's thread, with OnPostExecute right after
            // it; Android runs the background step on a worker thread.
            Looper.Post(() => OnPostExecute(RunInBackground(@params)));
            return this;
        }

        protected virtual void OnPreExecute() { }

        protected abstract TResult RunInBackground(params TParams[] @params);

        protected virtual void OnPostExecute(TResult result) { }
    }

    public interface IParcelable : Android.Runtime.IJavaObject { }

    public class Bundle : Java.Lang.Object, IParcelable
    {
        internal readonly Dictionary<string, object> values = new Dictionary<string, object>();
        public void PutString(string key, string value) => values[key] = value;
        public string GetString(string key) => values.TryGetValue(key, out var v) ? v as string : null;
    }

    public enum BuildVersionCodes { O = 26, P = 28 }

    public static class Build
    {
        public static class VERSION
        {
            /// <summary>
            /// Always reports API 28 (P), whatever the host; on a device it is the running
            /// platform's level, so here the channel check in Notify always applies.
            /// </summary>
            public static BuildVersionCodes SdkInt => BuildVersionCodes.P;
        }
    }

    public static class Environment
    {
        public static Java.IO.File ExternalStorageDirectory
        {
            get
            {
                // Storage is a host folder, from STANDIN_STORAGE or a temp subfolder, created on
                // demand, rather than the device's shared storage.
                string dir = System.Environment.GetEnvironmentVariable("STANDIN_STORAGE") ?? Path.Combine(Path.GetTempPath(), "standin-sdcard");
                Directory.CreateDirectory(dir);
                return new Java.IO.File(dir);
            }
        }
    }
}

namespace Android
{
    public static class Manifest
    {
        public static class Permission
        {
            public const string ReadExternalStorage = "android.permission.READ_EXTERNAL_STORAGE";
            public const string WriteExternalStorage = "android.permission.WRITE_EXTERNAL_STORAGE";
        }
    }
}

namespace Android.Content.PM
{
    public enum Permission { Granted = 0, Denied = -1 }
}

namespace Android.Util
{
    public interface IAttributeSet : Android.Runtime.IJavaObject { }

    public class AttributeSet : Java.Lang.Object, IAttributeSet
    {
        public readonly XElement Element;
        public AttributeSet(XElement element) { Element = element; }
        public string Get(string name) => Element.Attributes().FirstOrDefault(a => a.Name.LocalName == name)?.Value;
    }

    public static class Log
    {
        /// <summary>
        /// Discards the message; Android writes it to logcat.
        /// </summary>
        public static void Debug(string tag, string msg) { }
    }
}

namespace Android.Net
{
    public class Uri : Java.Lang.Object, Android.OS.IParcelable
    {
        readonly string text;
        Uri(string text) { this.text = text; }
        public static Uri Parse(string uriString) => new Uri(uriString);
        public static string Encode(string s) => System.Uri.EscapeDataString(s);
        public override string ToString() => text;
    }

    public class NetworkInfo : Java.Lang.Object { }

    public class ConnectivityManager : Java.Lang.Object
    {
        public static bool Offline;
        public NetworkInfo ActiveNetworkInfo => Offline ? null : new NetworkInfo();
    }
}

namespace Android.Content
{
    [Flags]
    public enum ActivityFlags { GrantReadUriPermission = 1, GrantWriteUriPermission = 2, ClearTop = 67108864 }

    public class Context : Java.Lang.Object
    {
        public const string ConnectivityService = "connectivity";
        public const string NotificationService = "notification";

        public void StartActivity(Type type) => StartActivity(new Intent(this, type));

        public void StartActivity(Intent intent) => Android.App.Host.Start(this, intent);

        public void StartActivity(Intent intent, Android.OS.Bundle options) => StartActivity(intent);

        public Java.Lang.Object GetSystemService(string name)
        {
            if (name == ConnectivityService)
                return new Android.Net.ConnectivityManager();
            if (name == NotificationService)
                return new Android.App.NotificationManager();
            return null;
        }

        public AssetManager Assets => new AssetManager();

        public Resources Resources => new Resources();

        public Context ApplicationContext => Android.App.Application.Instance;

        public string PackageName => Android.App.Host.Manifest.Attribute("package").Value;
    }

    public class Intent : Java.Lang.Object
    {
        public const string ActionView = "android.intent.action.VIEW";
        public const string ActionSend = "android.intent.action.SEND";
        public const string ActionSendto = "android.intent.action.SENDTO";
        public const string ActionChooser = "android.intent.action.CHOOSER";
        public const string ExtraStream = "android.intent.extra.STREAM";
        public const string ExtraText = "android.intent.extra.TEXT";
        public const string ExtraIntent = "android.intent.extra.INTENT";
        public const string ExtraTitle = "android.intent.extra.TITLE";

        readonly Dictionary<string, object> extras = new Dictionary<string, object>();

        public string Action { get; set; }
        public Android.Net.Uri Data { get; private set; }
        public string Type { get; private set; }
        public string Package { get; private set; }
        public ActivityFlags Flags { get; private set; }
        public System.Type Component { get; }

        public Intent() { }
        public Intent(string action) { Action = action; }
        public Intent(string action, Android.Net.Uri uri) { Action = action; Data = uri; }
        public Intent(Context packageContext, System.Type type) { Component = type; }

        public Intent SetData(Android.Net.Uri data) { Data = data; return this; }
        public Intent SetType(string type) { Type = type; return this; }
        public Intent SetPackage(string packageName) { Package = packageName; return this; }
        public Intent SetFlags(ActivityFlags flags) { Flags = flags; return this; }
        public Intent AddFlags(ActivityFlags flags) { Flags |= flags; return this; }
        public Intent PutExtra(string name, string value) { extras[name] = value; return this; }
        public Intent PutExtra(string name, Android.OS.IParcelable value) { extras[name] = value; return this; }
        public string GetStringExtra(string name) => extras.TryGetValue(name, out var v) ? v as string : null;

        public static Intent CreateChooser(Intent target, string title)
        {
            var chooser = new Intent(ActionChooser);
            chooser.extras[ExtraIntent] = target;
            chooser.extras[ExtraTitle] = title;
            return chooser;
        }

        public string Describe()
        {
            var parts = new List<string> { Action ?? Component?.Name };
            if (Data != null) parts.Add("data=" + Data);
            if (Type != null) parts.Add("type=" + Type);
            if (Package != null) parts.Add("package=" + Package);
            foreach (var extra in extras)
                parts.Add(extra.Key.Replace("android.intent.extra.", "") + "=" + (extra.Value is Intent i ? "{" + i.Describe() + "}" : extra.Value?.ToString()));
            return string.Join(" ", parts).Replace("\n", "\\n").Replace("\r", "");
        }
    }
}

namespace Android.Content.Res
{
    public class Resources : Java.Lang.Object
    {
        public class NotFoundException : Java.Lang.RuntimeException
        {
            public NotFoundException(string message) : base(message) { }
        }

        public string[] GetStringArray(int id)
        {
            string name = Android.App.Host.Name("Array", id);
            foreach (var file in Directory.GetFiles(Path.Combine(Android.App.Host.Dir, "Resources", "values"), "*.xml"))
                foreach (var array in XElement.Load(file).Elements("string-array"))
                    if (array.Attribute("name")?.Value == name)
                        return array.Elements("item").Select(e => e.Value).ToArray();
            throw new NotFoundException("String array resource ID #0x" + id.ToString("x"));
        }
    }

    public class AssetManager : Java.Lang.Object
    {
        public static string PathOf(string fileName)
        {
            string path = Path.Combine(Android.App.Host.Dir, "Assets", fileName);
            if (!System.IO.File.Exists(path))
                throw new Java.IO.FileNotFoundException(fileName);
            return path;
        }

        public AssetFileDescriptor OpenFd(string fileName) => new AssetFileDescriptor(PathOf(fileName));
    }

    public class AssetFileDescriptor : Java.Lang.Object
    {
        public Java.IO.FileDescriptor FileDescriptor { get; }
        /// <summary>
        /// Always 0, since each asset is its own file here; on Android it is the asset's offset
        /// within the package file.
        /// </summary>
        public long StartOffset => 0;
        public long Length { get; }

        internal AssetFileDescriptor(string path)
        {
            FileDescriptor = new Java.IO.FileDescriptor(path);
            Length = new FileInfo(path).Length;
        }

        public void Close() { }
    }
}

namespace Java.IO
{
    public class FileDescriptor : Java.Lang.Object
    {
        internal readonly string path;
        internal FileDescriptor(string path) { this.path = path; }
    }
}
