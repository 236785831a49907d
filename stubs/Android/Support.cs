// Stand-in for the Android Support libraries (v4, v7, design), Firebase Messaging and Picasso: plain state and behaviour, nothing drawn.
using System;
using System.Collections.Generic;
using System.IO;
using System.Linq;
using System.Reflection;
using System.Xml.Linq;
using Android.App;
using Android.Content;
using Android.Content.PM;
using Android.Graphics;
using Android.OS;
using Android.Util;
using Android.Views;
using Android.Widget;

namespace Android.Support.V4.App
{
    public class Fragment : Java.Lang.Object
    {
        public Bundle Arguments { get; set; }
        public FragmentActivity Activity { get; internal set; }
        public Android.Views.View View { get; internal set; }
        public virtual void OnCreate(Bundle savedInstanceState) { }
        public virtual Android.Views.View OnCreateView(LayoutInflater inflater, ViewGroup container, Bundle savedInstanceState) => null;
    }

    public class FragmentManager : Java.Lang.Object
    {
        internal FragmentActivity activity;
    }

    public class FragmentActivity : Activity
    {
        public FragmentManager SupportFragmentManager { get; }
        public FragmentActivity() { SupportFragmentManager = new FragmentManager { activity = this }; }
    }

    public abstract class FragmentPagerAdapter : Android.Support.V4.View.PagerAdapter
    {
        readonly FragmentManager fm;
        protected FragmentPagerAdapter(FragmentManager fm) { this.fm = fm; }

        public abstract Fragment GetItem(int position);

        public override Java.Lang.Object InstantiateItem(ViewGroup container, int position)
        {
            // Unlike the library, which adds fragments through FragmentManager transactions and
            // reuses ones it already holds, this stub calls GetItem every time and runs OnCreate
            // and OnCreateView directly with a null saved state.
            var fragment = GetItem(position);
            fragment.Activity = fm.activity;
            fragment.OnCreate(null);
            fragment.View = fragment.OnCreateView(LayoutInflater.From(fm.activity), container, null);
            return fragment;
        }

        public override bool IsViewFromObject(Android.Views.View view, Java.Lang.Object obj) => ((Fragment)obj).View == view;
    }

    public class ActivityCompat : Java.Lang.Object
    {
        public static void RequestPermissions(Activity activity, string[] permissions, int requestCode)
        {
            // The library shows a system prompt and later reports through the activity's
            // OnRequestPermissionsResult; this stub grants every requested permission at once,
            // logs it and calls nothing back.
            Host.Events.Add("permission request: " + string.Join(", ", permissions.Select(p => p.Substring(p.LastIndexOf('.') + 1))) + " (allowed)");
            Host.Granted.UnionWith(permissions);
        }
    }

    public class ActivityOptionsCompat : Java.Lang.Object
    {
        Android.Support.V4.Util.Pair[] elements;
        public static ActivityOptionsCompat MakeSceneTransitionAnimation(Activity activity, params Android.Support.V4.Util.Pair[] sharedElements) => new ActivityOptionsCompat { elements = sharedElements };
        public Bundle ToBundle()
        {
            var bundle = new Bundle();
            // The library's bundle holds opaque transition data; this stub just maps each shared
            // element's transition name to its view id.
            foreach (var pair in elements)
                bundle.PutString(pair.Second.ToString(), ((Android.Views.View)pair.First).Id.ToString());
            return bundle;
        }
    }

    public static class NotificationCompat
    {
        public class Style : Java.Lang.Object
        {
            internal Bitmap picture;
        }

        public class BigPictureStyle : Style
        {
            public BigPictureStyle BigPicture(Bitmap b) { picture = b; return this; }
        }

        public class Builder : Java.Lang.Object
        {
            readonly Notification n = new Notification();
            public Builder(Context context) { }
            public Builder SetLargeIcon(Bitmap icon) { n.LargeIcon = icon; return this; }
            public Builder SetSmallIcon(int icon) { n.SmallIcon = icon; return this; }
            public Builder SetContentTitle(string title) { n.Title = title; return this; }
            public Builder SetContentText(string text) { n.Text = text; return this; }
            public Builder SetAutoCancel(bool autoCancel) { n.AutoCancel = autoCancel; return this; }
            public Builder SetStyle(Style style) { n.Picture = style.picture; return this; }
            public Builder SetContentIntent(PendingIntent intent) { n.ContentIntent = intent; return this; }
            public Builder SetChannelId(string channelId) { n.ChannelId = channelId; return this; }
            public Notification Build() => n;
        }
    }
}

namespace Android.Support.V4.Content
{
    public static class ContextCompat
    {
        public static Permission CheckSelfPermission(Context context, string permission) => Host.Granted.Contains(permission) ? Permission.Granted : Permission.Denied;
    }

    public static class FileProvider
    {
        public static Android.Net.Uri GetUriForFile(Context context, string authority, Java.IO.File file)
        {
            var provider = Host.Manifest.Descendants("provider").FirstOrDefault(p => new AttributeSet(p).Get("authorities") == authority)
                ?? throw new Java.Lang.RuntimeException("Couldn't find meta-data for provider with authority " + authority);
            string paths = new AttributeSet(provider.Element("meta-data")).Get("resource").Substring(5);
            string full = System.IO.Path.GetFullPath(file.Path);
            // Only external-path entries are read here; the library also accepts files-path,
            // cache-path and other root types.
            foreach (var path in XElement.Load(System.IO.Path.Combine(Host.Dir, "Resources", "xml", paths + ".xml")).Elements("external-path"))
            {
                string root = System.IO.Path.GetFullPath(System.IO.Path.Combine(Android.OS.Environment.ExternalStorageDirectory.Path, path.Attribute("path").Value));
                if (full.StartsWith(root.TrimEnd('/') + "/"))
                    return Android.Net.Uri.Parse("content://" + authority + "/" + path.Attribute("name").Value + "/" + full.Substring(root.TrimEnd('/').Length + 1));
            }
            throw new Java.Lang.RuntimeException("Failed to find configured root that contains " + full);
        }
    }
}

namespace Android.Support.V4.Util
{
    public class Pair : Java.Lang.Object
    {
        public Java.Lang.Object First { get; private set; }
        public Java.Lang.Object Second { get; private set; }
        public static Pair Create(Java.Lang.Object first, Java.Lang.Object second) => new Pair { First = first, Second = second };
    }
}

namespace Android.Support.V4.View
{
    public static class GravityCompat
    {
        public const int Start = 8388611;
    }

    public abstract class PagerAdapter : Java.Lang.Object
    {
        public const int PositionNone = -2;
        internal ViewPager pager;
        public abstract int Count { get; }
        public abstract bool IsViewFromObject(Android.Views.View view, Java.Lang.Object obj);
        public virtual Java.Lang.Object InstantiateItem(ViewGroup container, int position) => null;
        public virtual void DestroyItem(ViewGroup container, int position, Java.Lang.Object obj) { }
        public virtual Java.Lang.ICharSequence GetPageTitleFormatted(int position) => null;
        public virtual int GetItemPosition(Java.Lang.Object objectValue) => -1;
        /// <summary>
        /// The library asks GetItemPosition about every existing page; this stub keeps pages
        /// already built and only posts a Populate that adds missing ones.
        /// </summary>
        public void NotifyDataSetChanged() { if (pager != null) Looper.Post(pager.Populate); }
    }

    public class ViewPager : ViewGroup
    {
        PagerAdapter adapter;
        int current, limit = 1;
        readonly Dictionary<int, Android.Views.View> pages = new Dictionary<int, Android.Views.View>();

        public ViewPager(Context context) : base(context) { }

        public PagerAdapter Adapter
        {
            get => adapter;
            set
            {
                adapter = value;
                value.pager = this;
                pages.Clear();
                Looper.Post(Populate);
            }
        }

        public int OffscreenPageLimit
        {
            get => limit;
            set { limit = Math.Max(1, value); Looper.Post(Populate); }
        }

        public int CurrentItem
        {
            get => current;
            set { current = Math.Max(0, Math.Min(value, adapter.Count - 1)); Populate(); }
        }

        internal void Populate()
        {
            for (int i = Math.Max(0, current - limit); adapter != null && i <= Math.Min(adapter.Count - 1, current + limit); i++)
                if (!pages.ContainsKey(i))
                {
                    var item = adapter.InstantiateItem(this, i);
                    pages[i] = item as Android.Views.View ?? Children.FirstOrDefault(v => adapter.IsViewFromObject(v, item)) ?? (item as Android.Support.V4.App.Fragment)?.View;
                }
        }

        public int PageCount => pages.Count;

        public override IEnumerable<Android.Views.View> Shown => pages.TryGetValue(current, out var page) && page != null ? new[] { page } : Enumerable.Empty<Android.Views.View>();
    }
}

namespace Android.Support.V4.Widget
{
    public class DrawerLayout : ViewGroup
    {
        public interface IDrawerListener : Android.Runtime.IJavaObject { }

        bool open;
        public DrawerLayout(Context context) : base(context) { }

        static bool IsDrawer(Android.Views.View v) => v is Android.Support.Design.Widget.NavigationView || v.Attributes?.Get("layout_gravity") == "start";

        /// <summary>
        /// Listeners are dropped and the gravity argument is ignored: one flag opens or closes
        /// every child that counts as a drawer, whereas the library tracks each drawer and notifies
        /// listeners.
        /// </summary>
        public void AddDrawerListener(IDrawerListener listener) { }
        public bool IsDrawerOpen(int gravity) => open;
        public void OpenDrawer(int gravity) => open = true;
        public void CloseDrawer(int gravity) => open = false;

        public override IEnumerable<Android.Views.View> Shown => Children.Where(c => IsDrawer(c) == open);
    }

    public class SwipeRefreshLayout : ViewGroup
    {
        public interface IOnRefreshListener : Android.Runtime.IJavaObject
        {
            void OnRefresh();
        }

        public IOnRefreshListener Listener { get; private set; }
        public bool Refreshing { get; set; }
        public SwipeRefreshLayout(Context context) : base(context) { }
        public void SetOnRefreshListener(IOnRefreshListener listener) => Listener = listener;
        public override string Describe() => Refreshing ? "(refreshing)" : "";
    }
}

namespace Android.Support.V7.App
{
    public class ActionBar : Java.Lang.Object
    {
        public void SetDisplayShowTitleEnabled(bool showTitle) { }
        public void SetHomeButtonEnabled(bool enabled) { }
        public void SetDisplayHomeAsUpEnabled(bool showHomeAsUp) { }
        public void SetHomeAsUpIndicator(int resId) => Host.Name("Drawable", resId);
    }

    public class AppCompatActivity : Android.Support.V4.App.FragmentActivity
    {
        public ActionBar SupportActionBar { get; private set; }
        /// <summary>
        /// The toolbar is ignored, and each call makes a fresh ActionBar whose display setters do
        /// nothing.
        /// </summary>
        public void SetSupportActionBar(Android.Support.V7.Widget.Toolbar toolbar) => SupportActionBar = new ActionBar();
    }

    public class ActionBarDrawerToggle : Java.Lang.Object, Android.Support.V4.Widget.DrawerLayout.IDrawerListener
    {
        public ActionBarDrawerToggle(Activity activity, Android.Support.V4.Widget.DrawerLayout drawerLayout, Android.Support.V7.Widget.Toolbar toolbar, int openDrawerContentDescRes, int closeDrawerContentDescRes) { }
        public void SyncState() { }
    }
}

namespace Android.Support.V7.Widget
{
    public class Toolbar : ViewGroup
    {
        public Toolbar(Context context) : base(context) { }
    }

    public class RecyclerView : RowList
    {
        public abstract class Adapter : Java.Lang.Object
        {
            internal Action changed;
            public abstract int ItemCount { get; }
            public abstract ViewHolder OnCreateViewHolder(ViewGroup parent, int viewType);
            public abstract void OnBindViewHolder(ViewHolder holder, int position);
            public void NotifyDataSetChanged() => changed?.Invoke();
        }

        public abstract class ViewHolder : Java.Lang.Object
        {
            public Android.Views.View ItemView { get; }
            protected ViewHolder(Android.Views.View itemView) { ItemView = itemView; }
        }

        public abstract class OnScrollListener : Java.Lang.Object
        {
            public virtual void OnScrolled(RecyclerView recyclerView, int dx, int dy) { }
            public virtual void OnScrollStateChanged(RecyclerView recyclerView, int newState) { }
        }

        public abstract class LayoutManager : Java.Lang.Object
        {
            internal RecyclerView view;
        }

        Adapter adapter;
        LayoutManager layout;
        readonly List<OnScrollListener> listeners = new List<OnScrollListener>();

        public RecyclerView(Context context) : base(context) { }

        public void SetLayoutManager(LayoutManager layout) { this.layout = layout; layout.view = this; }
        public void SetAdapter(Adapter adapter) { this.adapter = adapter; adapter.changed = Rebuild; Rebuild(); }
        public Adapter GetAdapter() => adapter;
        public void SetOnScrollListener(OnScrollListener listener) { listeners.Clear(); listeners.Add(listener); }
        public void AddOnScrollListener(OnScrollListener listener) => listeners.Add(listener);

        internal int Span => (layout as GridLayoutManager)?.SpanCount ?? 1;

        public override void Build()
        {
            LinearLayout row = null;
            for (int i = 0; adapter != null && i < adapter.ItemCount; i++)
            {
                // Every item is created and bound up front with view type 0, unlike the library,
                // which binds only visible items, recycles holders and asks the adapter for view
                // types.
                var holder = adapter.OnCreateViewHolder(this, 0);
                adapter.OnBindViewHolder(holder, i);
                if (Span == 1)
                    rows.Add(holder.ItemView);
                else
                {
                    if (i % Span == 0)
                        rows.Add(row = new LinearLayout(Context));
                    row.AddView(holder.ItemView);
                }
            }
        }

        protected override void Scrolled(int dy)
        {
            foreach (var listener in listeners.ToList())
                listener.OnScrolled(this, 0, dy);
        }
    }

    public class LinearLayoutManager : RecyclerView.LayoutManager
    {
        public const int Horizontal = 0;
        public const int Vertical = 1;
        public LinearLayoutManager(Context context) { }
        /// <summary>
        /// Orientation and reverse layout are ignored in this stub.
        /// </summary>
        public LinearLayoutManager(Context context, int orientation, bool reverseLayout) { }
        public int ItemCount => view.GetAdapter()?.ItemCount ?? 0;
        public int FindFirstVisibleItemPosition() => ItemCount == 0 ? -1 : view.First * view.Span;
        public int FindLastVisibleItemPosition() => Math.Min(ItemCount, (view.First + RowList.Window) * view.Span) - 1;
        public int ChildCount => FindLastVisibleItemPosition() - FindFirstVisibleItemPosition() + (ItemCount == 0 ? 0 : 1);
    }

    public class GridLayoutManager : LinearLayoutManager
    {
        public int SpanCount { get; }
        public GridLayoutManager(Context context, int spanCount) : base(context) { SpanCount = spanCount; }
    }
}

namespace Android.Support.Design.Widget
{
    public class TabLayout : ViewGroup
    {
        class Tab : TextView
        {
            public bool Selected;
            public Tab(Context context) : base(context) { }
            public override string Describe() => base.Describe() + (Selected ? " (selected)" : "");
        }

        Android.Support.V4.View.ViewPager pager;
        Android.Support.V4.View.PagerAdapter tabs;

        public TabLayout(Context context) : base(context) { }

        public void SetupWithViewPager(Android.Support.V4.View.ViewPager viewPager) { pager = viewPager; tabs = viewPager.Adapter; }
        public void SetTabsFromPagerAdapter(Android.Support.V4.View.PagerAdapter adapter) => tabs = adapter;

        public override IEnumerable<Android.Views.View> Shown
        {
            get
            {
                for (int i = 0; tabs != null && i < tabs.Count; i++)
                {
                    int position = i;
                    var tab = new Tab(Context) { Text = tabs.GetPageTitleFormatted(i).ToString(), Selected = pager?.CurrentItem == i };
                    tab.Click += (s, e) => pager.CurrentItem = position;
                    yield return tab;
                }
            }
        }
    }

    public class NavigationView : FrameLayout
    {
        public interface IOnNavigationItemSelectedListener : Android.Runtime.IJavaObject
        {
            bool OnNavigationItemSelected(IMenuItem menuItem);
        }

        IOnNavigationItemSelectedListener listener;
        public NavigationView(Context context) : base(context) { }
        public void SetNavigationItemSelectedListener(IOnNavigationItemSelectedListener listener) => this.listener = listener;

        public override IEnumerable<Android.Views.View> Shown
        {
            get
            {
                var menu = new Menu();
                string res = Attributes?.Get("menu");
                if (res != null)
                    new MenuInflater().Inflate(Host.Id("Menu", res.Substring(6)), menu);
                var items = menu.Items.Select(item =>
                {
                    var entry = new TextView(Context) { Text = item.Title };
                    entry.Click += (s, e) => listener?.OnNavigationItemSelected(item);
                    return (Android.Views.View)entry;
                });
                return Children.Concat(items.ToList());
            }
        }
    }

    public class Snackbar : Java.Lang.Object
    {
        public const int LengthIndefinite = -2;
        readonly Activity activity;
        readonly LinearLayout bar;

        Snackbar(Activity activity, string text)
        {
            this.activity = activity;
            bar = new LinearLayout(activity);
            bar.AddView(new TextView(activity) { Text = text });
        }

        /// <summary>
        /// The duration is ignored: the bar stays until its action is clicked, whereas the library
        /// hides it after the given length unless it is indefinite.
        /// </summary>
        public static Snackbar Make(Android.Views.View view, string text, int duration) => new Snackbar((Activity)view.Context, text);

        public Snackbar SetAction(string text, Action<Android.Views.View> clickHandler)
        {
            var action = new TextView(activity) { Text = text };
            action.Click += (s, e) =>
            {
                activity.Overlays.Remove(bar);
                clickHandler(action);
            };
            bar.AddView(action);
            return this;
        }

        public void Show() => activity.Overlays.Add(bar);
    }
}

namespace Firebase.Messaging
{
    public class FirebaseMessaging : Java.Lang.Object
    {
        public static FirebaseMessaging Instance { get; } = new FirebaseMessaging();

        public void SubscribeToTopic(string topic) => Host.Topics.Add(topic);

        public static void Deliver(string topic, IDictionary<string, string> data)
        {
            if (!Host.Topics.Contains(topic))
            {
                Host.Events.Add("push for topic " + topic + " reached no subscriber");
                return;
            }
            foreach (var type in Host.App.GetTypes().Where(t => t.GetCustomAttributes<IntentFilterAttribute>().Any(f => f.Actions.Contains("com.google.firebase.MESSAGING_EVENT"))))
                ((FirebaseMessagingService)Activator.CreateInstance(type)).OnMessageReceived(new RemoteMessage(data, "/topics/" + topic));
        }
    }

    public class FirebaseMessagingService : Service
    {
        public virtual void OnMessageReceived(RemoteMessage message) { }
    }

    public class RemoteMessage : Java.Lang.Object
    {
        public IDictionary<string, string> Data { get; }
        public string From { get; }
        public RemoteMessage(IDictionary<string, string> data, string from) { Data = data; From = from; }
    }
}

namespace Square.Picasso
{
    public class Picasso : Java.Lang.Object
    {
        /// <summary>
        /// Each call makes a new Picasso, where the library returns one shared instance.
        /// </summary>
        public static Picasso With(Context context) => new Picasso();
        public RequestCreator Load(string path) => new RequestCreator(path);
    }

    public class RequestCreator : Java.Lang.Object
    {
        static readonly System.Runtime.CompilerServices.ConditionalWeakTable<ImageView, RequestCreator> targets = new System.Runtime.CompilerServices.ConditionalWeakTable<ImageView, RequestCreator>();
        readonly string path;
        int placeholder;

        internal RequestCreator(string path) { this.path = path; }

        public RequestCreator Placeholder(int placeholderResId) { placeholder = placeholderResId; return this; }

        public void Into(ImageView target)
        {
            if (placeholder != 0)
                target.SetImageResource(placeholder);
            targets.AddOrUpdate(target, this);
            Looper.Post(() =>
            {
                Bitmap bitmap = null;
                try
                {
                    bitmap = BitmapFactory.DecodeStream(((Java.Net.HttpURLConnection)new Java.Net.URL(path).OpenConnection()).InputStream);
                }
                catch (Java.Lang.Exception) { }
                if (bitmap != null && targets.TryGetValue(target, out var latest) && latest == this)
                    target.SetImageBitmap(bitmap);
            });
        }
    }
}
