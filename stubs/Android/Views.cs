// Stand-in for Android's views, widgets, graphics and media (Mono.Android): plain objects with their state, layouts inflated from the app's XML, nothing drawn.
using System;
using System.Collections.Generic;
using System.IO;
using System.IO.Compression;
using System.Linq;
using System.Xml.Linq;
using Android.App;
using Android.Content;
using Android.Graphics;
using Android.Graphics.Drawables;
using Android.Util;
using Android.Widget;

namespace Android.Views
{
    public enum ViewStates { Visible = 0, Invisible = 4, Gone = 8 }

    [Flags]
    public enum GravityFlags { Center = 17 }

    [Flags]
    public enum WindowManagerFlags { NotTouchable = 16, Fullscreen = 1024 }

    public enum MotionEventActions { Down = 0, Up = 1 }

    public enum SurfaceType { PushBuffers = 3 }

    public class Window : Java.Lang.Object
    {
        public WindowManagerFlags Flags { get; private set; }
        public void AddFlags(WindowManagerFlags flags) => Flags |= flags;
        public void SetFlags(WindowManagerFlags flags, WindowManagerFlags mask) => Flags = (Flags & ~mask) | (flags & mask);
        public void ClearFlags(WindowManagerFlags flags) => Flags &= ~flags;
    }

    public class MotionEvent : Java.Lang.Object
    {
        readonly float x, y;
        public MotionEventActions Action { get; }
        public MotionEvent(MotionEventActions action, float x, float y) { Action = action; this.x = x; this.y = y; }
        public float GetX() => x;
        public float GetY() => y;
    }

    public class View : Java.Lang.Object
    {
        public interface IOnClickListener : Android.Runtime.IJavaObject
        {
            void OnClick(View v);
        }

        public interface IOnTouchListener : Android.Runtime.IJavaObject
        {
            bool OnTouch(View v, MotionEvent e);
        }

        IOnClickListener clickListener;
        public IOnTouchListener TouchListener { get; private set; }
        public Action RowClick;
        public Context Context { get; private set; }
        public int Id { get; set; } = -1;
        public ViewStates Visibility { get; set; }
        public Java.Lang.Object Tag { get; set; }
        public ViewGroup.LayoutParams LayoutParameters { get; set; }
        public Color Background { get; private set; }
        public bool DrawingCacheEnabled { get; set; }
        public AttributeSet Attributes;
        public event EventHandler Click;

        public View(Context context) { Context = context; }
        public View(Context context, IAttributeSet attrs) : this(context) { }
        protected View(IntPtr javaReference, Android.Runtime.JniHandleOwnership transfer) : base(javaReference, transfer) { }

        internal void Attach(Context context) => Context = Context ?? context;

        public void SetOnClickListener(IOnClickListener l) => clickListener = l;
        public void SetOnTouchListener(IOnTouchListener l) => TouchListener = l;
        public void SetBackgroundColor(Color color) => Background = color;

        public bool Clickable => clickListener != null || Click != null || RowClick != null;

        public bool PerformClick()
        {
            if (!Clickable)
                return false;
            clickListener?.OnClick(this);
            Click?.Invoke(this, EventArgs.Empty);
            if (clickListener == null && Click == null)
                RowClick();
            return true;
        }

        public virtual IEnumerable<View> Shown => Enumerable.Empty<View>();

        public virtual string Describe() => "";

        public T FindViewById<T>(int id) where T : View => (T)FindViewById(id);

        public View FindViewById(int id)
        {
            if (Id == id)
                return this;
            return this is ViewGroup group ? group.Children.Select(c => c.FindViewById(id)).FirstOrDefault(v => v != null) : null;
        }

        /// <summary>
        /// Always gives a new bitmap with no pixel data: 1x1 here, or the drawable's size in
        /// ImageView. Android instead renders the view's pixels at its laid-out size.
        /// </summary>
        public virtual Bitmap DrawingCache => new Bitmap(1, 1, null);
    }

    public class ViewGroup : View
    {
        public class LayoutParams : Java.Lang.Object
        {
            public const int MatchParent = -1;
            public const int WrapContent = -2;
            public int Width, Height;
            public LayoutParams(int width, int height) { Width = width; Height = height; }
        }

        public readonly List<View> Children = new List<View>();

        public ViewGroup(Context context) : base(context) { }
        public ViewGroup(Context context, IAttributeSet attrs) : base(context, attrs) { }
        protected ViewGroup(IntPtr javaReference, Android.Runtime.JniHandleOwnership transfer) : base(javaReference, transfer) { }

        public void AddView(View child) => AddView(child, Children.Count);

        /// <summary>
        /// A child already in this group is moved to the index instead of being rejected. Android
        /// throws IllegalStateException when the child already has a parent.
        /// </summary>
        public void AddView(View child, int index)
        {
            Children.Remove(child);
            Children.Insert(index, child);
        }

        public void RemoveView(View view) => Children.Remove(view);

        public int ChildCount => Children.Count;

        public View GetChildAt(int index) => Children[index];

        public override IEnumerable<View> Shown => Children;
    }

    public interface ISurfaceHolderCallback : Android.Runtime.IJavaObject
    {
        void SurfaceCreated(ISurfaceHolder holder);
        void SurfaceChanged(ISurfaceHolder holder, Format format, int width, int height);
        void SurfaceDestroyed(ISurfaceHolder holder);
    }

    public interface ISurfaceHolder : Android.Runtime.IJavaObject
    {
        void SetType(SurfaceType type);
        void AddCallback(ISurfaceHolderCallback callback);
    }

    public class SurfaceHolder : Java.Lang.Object, ISurfaceHolder
    {
        public Android.Media.MediaPlayer Player;
        public void SetType(SurfaceType type) { }
        /// <summary>
        /// Queues one SurfaceCreated call as soon as a callback is added, and never calls
        /// SurfaceChanged or SurfaceDestroyed. Android makes these calls as the real surface is
        /// created, resized and destroyed.
        /// </summary>
        public void AddCallback(ISurfaceHolderCallback callback) => Android.OS.Looper.Post(() => callback.SurfaceCreated(this));
    }

    public class LayoutInflater : Java.Lang.Object
    {
        readonly Context context;
        LayoutInflater(Context context) { this.context = context; }

        public static LayoutInflater From(Context context) => new LayoutInflater(context);

        public View Inflate(int resource, ViewGroup root) => Inflate(resource, root, root != null);

        /// <summary>
        /// With attachToRoot this stub still returns the inflated view, whereas Android returns
        /// root. It also never applies root's layout parameters to the view when attachToRoot is
        /// false, as Android does.
        /// </summary>
        public View Inflate(int resource, ViewGroup root, bool attachToRoot)
        {
            var view = Make(XElement.Load(Host.File("layout", resource, ".xml")));
            if (attachToRoot)
                root.AddView(view);
            return view;
        }

        public static string Text(string value)
        {
            if (value == null || !value.StartsWith("@string/"))
                return value;
            string name = value.Substring(8);
            return XElement.Load(System.IO.Path.Combine(Host.Dir, "Resources", "values", "strings.xml")).Elements("string").First(e => e.Attribute("name").Value == name).Value;
        }

        View Make(XElement element)
        {
            string name = element.Name.LocalName;
            Type type = name.Contains('.')
                ? Type.GetType(string.Join(".", name.Split('.').Select(s => char.ToUpper(s[0]) + s.Substring(1)))) ?? Java.Interop.TypeManager.Lookup(name.Replace('.', '/'))
                : Type.GetType("Android.Widget." + name) ?? Type.GetType("Android.Views." + name);
            if (type == null)
                throw new Java.Lang.RuntimeException("Binary XML file: Error inflating class " + name);
            var attrs = new AttributeSet(element);
            var view = (View)(type.GetConstructor(new[] { typeof(Context), typeof(IAttributeSet) }) != null
                ? Activator.CreateInstance(type, context, attrs)
                : Activator.CreateInstance(type, context));
            view.Attach(context);
            view.Attributes = attrs;
            // Only the id, visibility, text and src attributes are applied here; every other XML
            // attribute is just kept in Attributes, unlike Android, which applies them all to the
            // view.
            string id = attrs.Get("id");
            if (id != null)
                view.Id = Host.Id("Id", id.Substring(id.IndexOf('/') + 1));
            if (attrs.Get("visibility") == "gone")
                view.Visibility = ViewStates.Gone;
            if (attrs.Get("visibility") == "invisible")
                view.Visibility = ViewStates.Invisible;
            if (view is TextView text && attrs.Get("text") != null)
                text.Text = Text(attrs.Get("text"));
            if (view is ImageView image && attrs.Get("src") != null)
                image.SetImageResource(Host.Id("Drawable", attrs.Get("src").Substring(10)));
            foreach (var child in element.Elements())
                ((ViewGroup)view).AddView(Make(child));
            return view;
        }
    }

    public interface IMenuItem : Android.Runtime.IJavaObject
    {
        int ItemId { get; }
        string Title { get; }
    }

    public interface IMenu : Android.Runtime.IJavaObject
    {
        IList<IMenuItem> Items { get; }
    }

    public class Menu : Java.Lang.Object, IMenu
    {
        public IList<IMenuItem> Items { get; } = new List<IMenuItem>();
    }

    public class MenuItem : Java.Lang.Object, IMenuItem
    {
        public int ItemId { get; set; }
        public string Title { get; set; }
    }

    public class MenuInflater : Java.Lang.Object
    {
        /// <summary>
        /// Every item element at any depth is added flat to this one menu. Android places items
        /// nested under a submenu into that SubMenu instead.
        /// </summary>
        public void Inflate(int menuRes, IMenu menu)
        {
            foreach (var item in XElement.Load(Host.File("menu", menuRes, ".xml")).Descendants().Where(e => e.Name.LocalName == "item"))
            {
                var attrs = new AttributeSet(item);
                menu.Items.Add(new MenuItem { ItemId = Host.Id("Id", attrs.Get("id").Substring(attrs.Get("id").IndexOf('/') + 1)), Title = LayoutInflater.Text(attrs.Get("title")) });
            }
        }
    }
}

namespace Android.Widget
{
    using Android.Views;

    public enum Orientation { Horizontal = 0, Vertical = 1 }

    public enum ToastLength { Short = 0, Long = 1 }

    public class Toast : Java.Lang.Object
    {
        string text;
        public static Toast MakeText(Context context, string text, ToastLength duration) => new Toast { text = text };
        /// <summary>
        /// Nothing is displayed and the duration is ignored; the text is only recorded in
        /// Host.Events.
        /// </summary>
        public void Show() => Host.Events.Add("toast: " + text);
    }

    public class LinearLayout : ViewGroup
    {
        public new class LayoutParams : ViewGroup.LayoutParams
        {
            public GravityFlags Gravity { get; set; }
            public int[] Margins = new int[4];
            public LayoutParams(int width, int height) : base(width, height) { }
            public void SetMargins(int left, int top, int right, int bottom) => Margins = new[] { left, top, right, bottom };
        }

        public Orientation Orientation { get; set; }
        public LinearLayout(Context context) : base(context) { }
    }

    public class FrameLayout : ViewGroup
    {
        public FrameLayout(Context context) : base(context) { }
    }

    public class HorizontalScrollView : FrameLayout
    {
        public HorizontalScrollView(Context context) : base(context) { }
    }

    public class TextView : View
    {
        public string Text { get; set; }
        public Typeface Typeface { get; set; }
        public float TextSize { get; set; }
        public Color TextColor { get; private set; }
        public TextView(Context context) : base(context) { }
        public void SetTextColor(Color color) => TextColor = color;
        public override string Describe() => Text == null ? "" : "\"" + Text.Replace("\n", "\\n") + "\"" + (TextColor.IsSet ? " " + TextColor : "") + (Typeface != null ? " (" + Typeface + ")" : "");
    }

    public class ImageView : View
    {
        public Drawable Drawable { get; private set; }
        public ImageView(Context context) : base(context) { }
        public void SetImageBitmap(Bitmap bm) => Drawable = bm == null ? null : new BitmapDrawable(bm);
        public void SetImageResource(int resId) => Drawable = resId == 0 ? null : new BitmapDrawable(BitmapFactory.DecodeResource(null, resId)) { Name = Host.Name("Drawable", resId) };
        public void SetImageDrawable(Drawable drawable) => Drawable = drawable;
        public override string Describe() => "[" + (Drawable?.ToString() ?? "empty") + "]";
        public override Bitmap DrawingCache => Drawable is BitmapDrawable b ? new Bitmap(b.Bitmap.Width, b.Bitmap.Height, null) : base.DrawingCache;
    }

    public class ProgressBar : View
    {
        public ProgressBar(Context context) : base(context) { }
    }

    public class VideoView : View
    {
        public ISurfaceHolder Holder { get; } = new SurfaceHolder();
        public VideoView(Context context) : base(context) { }
        public override string Describe() => ((SurfaceHolder)Holder).Player is Android.Media.MediaPlayer p && p.IsPlaying ? "[playing " + p.Source + ", " + p.Duration + " ms]" : "[no video]";
    }

    public abstract class RowList : ViewGroup
    {
        /// <summary>
        /// A list here shows a fixed window of 8 rows no matter its size, unlike Android, which
        /// shows as many rows as fit its height.
        /// </summary>
        public const int Window = 8;
        public int First;
        protected readonly List<View> rows = new List<View>();

        protected RowList(Context context) : base(context) { }

        public int RowCount => rows.Count;

        public abstract void Build();

        protected void Rebuild()
        {
            rows.Clear();
            Build();
            First = Math.Max(0, Math.Min(First, rows.Count - Window));
        }

        public override IEnumerable<View> Shown => rows.Skip(First).Take(Window);

        public override string Describe() => rows.Count == 0 ? "(no rows)" : "(rows " + (First + 1) + "-" + Math.Min(rows.Count, First + Window) + " of " + rows.Count + ")";

        public void ScrollToEnd()
        {
            int old = First;
            First = Math.Max(0, rows.Count - Window);
            Scrolled(First - old);
        }

        protected virtual void Scrolled(int dy) { }
    }

    public enum ScrollState { Idle = 0 }

    public interface IListAdapter : Android.Runtime.IJavaObject
    {
        int Count { get; }
        View GetView(int position, View convertView, ViewGroup parent);
    }

    public abstract class BaseAdapter : Java.Lang.Object, IListAdapter
    {
        internal Action changed;
        public abstract int Count { get; }
        public abstract Java.Lang.Object GetItem(int position);
        public abstract long GetItemId(int position);
        public abstract View GetView(int position, View convertView, ViewGroup parent);
        public void NotifyDataSetChanged() => changed?.Invoke();
    }

    public abstract class BaseAdapter<T> : BaseAdapter
    {
        public abstract T this[int position] { get; }
    }

    public abstract class AbsListView : RowList
    {
        public interface IOnScrollListener : Android.Runtime.IJavaObject
        {
            void OnScroll(AbsListView view, int firstVisibleItem, int visibleItemCount, int totalItemCount);
            void OnScrollStateChanged(AbsListView view, ScrollState scrollState);
        }

        IOnScrollListener scrollListener;
        protected AbsListView(Context context) : base(context) { }
        public void SetOnScrollListener(IOnScrollListener l) => scrollListener = l;
        protected override void Scrolled(int dy) => scrollListener?.OnScroll(this, First, Shown.Count(), rows.Count);
    }

    public class ListView : AbsListView
    {
        IListAdapter adapter;
        public ListView(Context context) : base(context) { }

        public IListAdapter Adapter
        {
            get => adapter;
            set
            {
                adapter = value;
                if (value is BaseAdapter b)
                    b.changed = Rebuild;
                Rebuild();
            }
        }

        /// <summary>
        /// Asks the adapter for every position at once, always passing a null convertView. Android
        /// requests views only for visible rows and hands back recycled views.
        /// </summary>
        public override void Build()
        {
            for (int i = 0; adapter != null && i < adapter.Count; i++)
                rows.Add(adapter.GetView(i, null, this));
        }
    }

    public abstract class BaseExpandableListAdapter : Java.Lang.Object
    {
        internal Action changed;
        public abstract int GroupCount { get; }
        public abstract bool HasStableIds { get; }
        public abstract Java.Lang.Object GetChild(int groupPosition, int childPosition);
        public abstract long GetChildId(int groupPosition, int childPosition);
        public abstract int GetChildrenCount(int groupPosition);
        public abstract View GetChildView(int groupPosition, int childPosition, bool isLastChild, View convertView, ViewGroup parent);
        public abstract Java.Lang.Object GetGroup(int groupPosition);
        public abstract long GetGroupId(int groupPosition);
        public abstract View GetGroupView(int groupPosition, bool isExpanded, View convertView, ViewGroup parent);
        public abstract bool IsChildSelectable(int groupPosition, int childPosition);
        public void NotifyDataSetChanged() => changed?.Invoke();
    }

    public class ExpandableListView : ListView
    {
        public interface IOnGroupClickListener : Android.Runtime.IJavaObject
        {
            bool OnGroupClick(ExpandableListView parent, View clickedView, int groupPosition, long id);
        }

        BaseExpandableListAdapter adapter;
        IOnGroupClickListener groupClick;
        readonly HashSet<int> expanded = new HashSet<int>();

        public ExpandableListView(Context context) : base(context) { }

        public void SetOnGroupClickListener(IOnGroupClickListener l) => groupClick = l;

        public void SetAdapter(BaseExpandableListAdapter a)
        {
            adapter = a;
            a.changed = Rebuild;
            Rebuild();
        }

        public bool ExpandGroup(int groupPos) { bool added = expanded.Add(groupPos); Rebuild(); return added; }

        public bool CollapseGroup(int groupPos) { bool removed = expanded.Remove(groupPos); Rebuild(); return removed; }

        public bool IsGroupExpanded(int groupPosition) => expanded.Contains(groupPosition);

        public override void Build()
        {
            for (int g = 0; adapter != null && g < adapter.GroupCount; g++)
            {
                int group = g;
                var row = adapter.GetGroupView(g, expanded.Contains(g), null, this);
                row.RowClick = () =>
                {
                    if (groupClick == null || !groupClick.OnGroupClick(this, row, group, adapter.GetGroupId(group)))
                    {
                        if (expanded.Contains(group)) CollapseGroup(group); else ExpandGroup(group);
                    }
                };
                rows.Add(row);
                int count = expanded.Contains(g) ? adapter.GetChildrenCount(g) : 0;
                for (int c = 0; c < count; c++)
                    rows.Add(adapter.GetChildView(g, c, c == count - 1, null, this));
            }
        }
    }
}

namespace Android.Graphics
{
    public enum Format { Translucent = -3 }

    public struct Color
    {
        readonly int argb;
        public bool IsSet { get; }
        Color(int argb) { this.argb = argb; IsSet = true; }
        /// <summary>
        /// Only accepts a '#' followed by hex digits; a color name such as "red" fails to parse
        /// here, while Android accepts a set of such names.
        /// </summary>
        public static Color ParseColor(string colorString) => new Color(Convert.ToInt32(colorString.Substring(1), 16));
        public override string ToString() => "#" + (argb & 0xFFFFFF).ToString("X6");
    }

    public class Typeface : Java.Lang.Object
    {
        readonly string asset;
        Typeface(string asset) { this.asset = asset; }
        public static Typeface CreateFromAsset(Android.Content.Res.AssetManager mgr, string path)
        {
            try
            {
                Android.Content.Res.AssetManager.PathOf(path);
            }
            catch (Java.IO.FileNotFoundException)
            {
                throw new Java.Lang.RuntimeException("Font asset not found " + path);
            }
            return new Typeface(path);
        }
        public override string ToString() => System.IO.Path.GetFileName(asset);
    }

    public class Bitmap : Java.Lang.Object
    {
        public class CompressFormat : Java.Lang.Object
        {
            public static readonly CompressFormat Png = new CompressFormat();
        }

        public int Width { get; }
        public int Height { get; }
        internal readonly byte[] bytes;

        internal Bitmap(int width, int height, byte[] bytes) { Width = width; Height = height; this.bytes = bytes; }

        /// <summary>
        /// Ignores quality and the bitmap's own bytes and writes a PNG of the same width and height
        /// whose pixels are all zero. Android encodes the actual pixels and also supports other
        /// formats.
        /// </summary>
        public bool Compress(CompressFormat format, int quality, Stream stream)
        {
            if (format != CompressFormat.Png)
                return false;
            var data = new MemoryStream();
            using (var z = new ZLibStream(data, CompressionLevel.Optimal, true))
                for (int y = 0; y < Height; y++)
                    z.Write(new byte[Width + 1]);
            var ihdr = new byte[13];
            BigEndian(ihdr, 0, Width);
            BigEndian(ihdr, 4, Height);
            ihdr[8] = 8;
            stream.Write(new byte[] { 137, 80, 78, 71, 13, 10, 26, 10 });
            Chunk(stream, "IHDR", ihdr);
            Chunk(stream, "IDAT", data.ToArray());
            Chunk(stream, "IEND", new byte[0]);
            return true;
        }

        static void BigEndian(byte[] b, int at, int value)
        {
            for (int i = 0; i < 4; i++)
                b[at + i] = (byte)(value >> (24 - 8 * i));
        }

        static void Chunk(Stream stream, string type, byte[] data)
        {
            var b = new byte[data.Length + 12];
            BigEndian(b, 0, data.Length);
            System.Text.Encoding.ASCII.GetBytes(type).CopyTo(b, 4);
            data.CopyTo(b, 8);
            uint crc = 0xFFFFFFFF;
            for (int i = 4; i < b.Length - 4; i++)
            {
                crc ^= b[i];
                for (int k = 0; k < 8; k++)
                    crc = (crc >> 1) ^ (0xEDB88320 & (uint)-(int)(crc & 1));
            }
            BigEndian(b, b.Length - 4, (int)~crc);
            stream.Write(b);
        }

        public override string ToString() => "bitmap " + Width + "x" + Height;
    }

    public static class BitmapFactory
    {
        public static Bitmap DecodeStream(Stream stream)
        {
            var data = new MemoryStream();
            stream.CopyTo(data);
            return DecodeByteArray(data.ToArray(), 0, (int)data.Length);
        }

        public static Bitmap DecodeResource(Android.Content.Res.Resources res, int id) => DecodeByteArray(File.ReadAllBytes(Host.File("drawable", id, ".png")));

        public static Bitmap DecodeByteArray(byte[] data, int offset, int length) => DecodeByteArray(data.Skip(offset).Take(length).ToArray());

        static int Big(byte[] b, int at) => b[at] << 8 | b[at + 1];

        /// <summary>
        /// Reads only the width and height from a PNG, GIF or JPEG header and keeps the raw bytes;
        /// no pixels are decoded as Android would.
        /// </summary>
        static Bitmap DecodeByteArray(byte[] b)
        {
            if (b.Length >= 24 && b[0] == 137 && b[1] == 'P' && b[2] == 'N' && b[3] == 'G')
                return new Bitmap(Big(b, 18), Big(b, 22), b);
            if (b.Length >= 10 && b[0] == 'G' && b[1] == 'I' && b[2] == 'F')
                return new Bitmap(b[6] | b[7] << 8, b[8] | b[9] << 8, b);
            if (b.Length >= 4 && b[0] == 0xFF && b[1] == 0xD8)
                for (int i = 2; i + 9 < b.Length && b[i] == 0xFF; i += 2 + Big(b, i + 2))
                    if (b[i + 1] >= 0xC0 && b[i + 1] <= 0xCF && b[i + 1] != 0xC4 && b[i + 1] != 0xC8 && b[i + 1] != 0xCC)
                        return new Bitmap(Big(b, i + 7), Big(b, i + 5), b);
            return null;
        }
    }

    public class Rect : Java.Lang.Object
    {
        public int Left, Top, Right, Bottom;
        public int Width() => Right - Left;
        public int Height() => Bottom - Top;
    }

    public class ColorFilter : Java.Lang.Object { }

    public class Shader : Java.Lang.Object
    {
        public enum TileMode { Clamp = 0 }
    }

    public class BitmapShader : Shader
    {
        public Bitmap Bitmap { get; }
        public BitmapShader(Bitmap bitmap, TileMode tileX, TileMode tileY) { Bitmap = bitmap; }
    }

    public class Paint : Java.Lang.Object
    {
        public bool AntiAlias { get; set; }
        public int Alpha { get; set; } = 255;
        public Shader Shader { get; private set; }
        public ColorFilter ColorFilter { get; private set; }
        public Shader SetShader(Shader shader) => Shader = shader;
        public ColorFilter SetColorFilter(ColorFilter filter) => ColorFilter = filter;
    }

    public class Canvas : Java.Lang.Object
    {
        /// <summary>
        /// Draw calls are only recorded as text descriptions; nothing is rasterized as on Android.
        /// </summary>
        public readonly List<string> Drawn = new List<string>();

        public void DrawCircle(float cx, float cy, float radius, Paint paint)
        {
            Drawn.Add("circle at " + cx + "," + cy + " r" + radius + (paint.Shader is BitmapShader s ? " filled with " + s.Bitmap : ""));
        }
    }
}

namespace Android.Graphics.Drawables
{
    public abstract class Drawable : Java.Lang.Object
    {
        public Rect Bounds { get; } = new Rect();
        public virtual int IntrinsicWidth => -1;
        public virtual int IntrinsicHeight => -1;
        public abstract int Opacity { get; }
        public abstract void Draw(Canvas canvas);
        public abstract void SetAlpha(int alpha);
        public abstract void SetColorFilter(ColorFilter colorFilter);

        public void SetBounds(int left, int top, int right, int bottom)
        {
            Bounds.Left = left; Bounds.Top = top; Bounds.Right = right; Bounds.Bottom = bottom;
            OnBoundsChange(Bounds);
        }

        protected virtual void OnBoundsChange(Rect bounds) { }

        public override string ToString()
        {
            var canvas = new Canvas();
            SetBounds(0, 0, IntrinsicWidth, IntrinsicHeight);
            Draw(canvas);
            return GetType().Name + " " + IntrinsicWidth + "x" + IntrinsicHeight + (canvas.Drawn.Count > 0 ? ": " + string.Join("; ", canvas.Drawn) : "");
        }
    }

    public class BitmapDrawable : Drawable
    {
        public string Name;
        public Bitmap Bitmap { get; }
        public BitmapDrawable(Bitmap bitmap) { Bitmap = bitmap; }
        public override int IntrinsicWidth => Bitmap.Width;
        public override int IntrinsicHeight => Bitmap.Height;
        public override int Opacity => (int)Format.Translucent;
        /// <summary>
        /// Draws nothing and ignores alpha and color filter, unlike Android's BitmapDrawable, which
        /// paints its bitmap with them.
        /// </summary>
        public override void Draw(Canvas canvas) { }
        public override void SetAlpha(int alpha) { }
        public override void SetColorFilter(ColorFilter colorFilter) { }
        public override string ToString() => Name ?? Bitmap.ToString();
    }
}

namespace Android.Media
{
    public class MediaPlayer : Java.Lang.Object
    {
        public interface IOnPreparedListener : Android.Runtime.IJavaObject
        {
            void OnPrepared(MediaPlayer mp);
        }

        string path;
        public int Duration { get; private set; }
        public bool IsPlaying { get; private set; }
        public string Source => System.IO.Path.GetFileName(path);
        public event EventHandler Completion;

        /// <summary>
        /// Offset and length are ignored and the whole file is read. Android plays only that byte
        /// range of the descriptor.
        /// </summary>
        public void SetDataSource(Java.IO.FileDescriptor fd, long offset, long length) => path = fd.path;

        public void Prepare()
        {
            var b = File.ReadAllBytes(path);
            for (int i = 4; i + 28 < b.Length; i++)
                if (b[i] == 'm' && b[i + 1] == 'v' && b[i + 2] == 'h' && b[i + 3] == 'd')
                {
                    bool wide = b[i + 4] == 1;
                    int at = i + 8 + (wide ? 16 : 8);
                    long scale = ReadBig(b, at, 4), duration = ReadBig(b, at + 4, wide ? 8 : 4);
                    Duration = (int)(duration * 1000 / scale);
                    return;
                }
            throw new Java.IO.IOException("Prepare failed.: status=0x1");
        }

        static long ReadBig(byte[] b, int at, int n)
        {
            long value = 0;
            for (int i = 0; i < n; i++)
                value = value << 8 | b[at + i];
            return value;
        }

        /// <summary>
        /// No media is played: IsPlaying stays true for Duration milliseconds, then Completion
        /// fires once.
        /// </summary>
        public void Start()
        {
            IsPlaying = true;
            Android.OS.Looper.PostDelayed(() =>
            {
                IsPlaying = false;
                Completion?.Invoke(this, EventArgs.Empty);
            }, Duration);
        }

        public void SetDisplay(Android.Views.ISurfaceHolder sh) => ((Android.Views.SurfaceHolder)sh).Player = this;
    }
}
