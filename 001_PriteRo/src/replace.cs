/*
 * Shows one category's news feed in a fragment. newInstance stores the title, and OnCreateView
 * wires a RecyclerView, a pull-to-refresh handler, a scroll listener and a subcategory strip, all
 * sharing one post list and one RecycleViewAdapter. fetchdata downloads a page of posts in the
 * background and appends it to that list on the UI thread. It also writes the server's total count
 * and the last post id into two TextViews, which the scroll listener reads to decide when, and
 * from where, to load the next page. The static flag_loading, set by the scroll listener and
 * cleared by fetchdata, stops the scroll listener from starting a second page request while one is
 * running.
 */
using System;
using System.Collections.Generic;
using Android.App;
using Android.Content;
using Android.Graphics;
using Android.Graphics.Drawables;
using Android.OS;
using Android.Util;
using Android.Views;
using Android.Widget;
using Org.Json;
using Java.Net;
using Java.IO;
using System.IO;
using System.Text;
using Java.Lang;
using Android.Support.V4.Widget;
using YouTube.Player;
using Android.Support.V7.Widget;
using Double = System.Double;
using Android.Support.V4.App;
using Android.Support.V4.Util;
using Calrofen.UltraPullToRefresh;
using PriteRo;
using Square.Picasso;
using static PriteRo.MainActivity;

namespace PriteRo
{
    public class replace : Android.Support.V4.App.Fragment
    {
        /// <summary>
        /// Shared by every replace instance and every fetchdata task. recyclesroll sets it to true
        /// when it starts a next-page request, and fetchdata.OnPostExecute sets it back to false.
        /// OnPostExecute runs even when the download failed, because RunInBackground catches its
        /// exceptions.
        /// </summary>
        public static bool flag_loading;
          /// <summary>
          /// Only the title reaches the fragment, stored under the "TITLE" key that OnCreateView
          /// reads; position is not kept. Create the fragment through this method so that Arguments
          /// is set, since OnCreateView dereferences it.
          /// </summary>
          public static replace newInstance(int position, string title)
        {
            replace fragment = new replace();
            Bundle args = new Bundle();
            args.PutString("TITLE", title);
            fragment.Arguments = args;
            return fragment;
        }


        public override void OnCreate(Bundle savedInstanceState)
        {
            base.OnCreate(savedInstanceState);
            
        }

        /// <summary>
        /// Builds the view and wires the feed. lista is the single list shared by the adapter,
        /// scroll listener, refresh listener, subcategory task and first fetch, so all of them
        /// change the same rows. The adapter is attached before any task starts, so the first page
        /// has somewhere to appear.
        /// </summary>
        public override View OnCreateView(LayoutInflater inflater, ViewGroup container, Bundle savedInstanceState)
        {
            View view = inflater.Inflate(Resource.Layout.fragmentlayout, container, false);
            // Empties the activity-wide MainActivity.LISTMAIN each time this view is created; the
            // feed itself uses the local lista, not this list.
            MainActivity.LISTMAIN.Clear();
            // totalcount and lastpageid receive strings written by fetchdata: the server's total
            // and the id of the last post loaded. recyclesroll parses them, so these TextViews
            // also carry the paging state.
            TextView totalcount = view.FindViewById<TextView>(Resource.Id.txt);
            TextView lastpageid = view.FindViewById<TextView>(Resource.Id.shortdesc);
            HorizontalScrollView hscroll = view.FindViewById<HorizontalScrollView>(Resource.Id.hscroll);
            // DataViewHolder derives from Java.Lang.Object so it can be stored in View.Tag.
            RecyclerView recycler = view.FindViewById<RecyclerView>(Resource.Id.recyclerView);
            List<Listpostroot> lista = new List<Listpostroot>();
            SwipeRefreshLayout pullToRefresh = view.FindViewById<SwipeRefreshLayout>(Resource.Id.pullToRefresh);
            RecycleViewAdapter adapter = new RecycleViewAdapter(Activity, lista);
            LinearLayoutManager layoutManager = new LinearLayoutManager(Activity, LinearLayoutManager.Vertical, false);
            recycler.SetLayoutManager(layoutManager);
            recycler.SetAdapter(adapter);
            recycler.SetOnScrollListener(new recyclesroll(Activity, Arguments.GetString("TITLE"), lista, adapter, layoutManager, totalcount, lastpageid));
            pullToRefresh.SetOnRefreshListener(new refereshlistner(Activity, pullToRefresh, Arguments.GetString("TITLE"), lista, adapter, totalcount, lastpageid));
            // Both tasks run at the same time. getsubcat fills the horizontal strip, while
            // fetchdata loads the first page using the fixed starting page id also used by refresh
            // and by subcategory taps.
            new getsubcat(Activity, hscroll, Arguments.GetString("TITLE"), lista, adapter, totalcount, lastpageid).Execute();
            new fetchdata(Activity, Arguments.GetString("TITLE"), lista, adapter, totalcount, lastpageid).Execute("1111111");
            return view;
        }

        /// <summary>
        /// Pull-to-refresh handler: drops every loaded post and reloads the first page for the same
        /// title.
        /// </summary>
        internal class refereshlistner : Java.Lang.Object,SwipeRefreshLayout.IOnRefreshListener
        {
            private Activity mainActivity;
            private Android.Support.V4.Widget.SwipeRefreshLayout pullToRefresh;
            private string v;
            private List<MainActivity.Listpostroot> lISTA;
            private  RecycleViewAdapter cartadapter;
            private TextView _totalcount,lastpageid;

            public refereshlistner(Activity mainActivity, SwipeRefreshLayout pullToRefresh, string v, List<Listpostroot> lISTA, RecycleViewAdapter cartadapter, TextView totalcount, TextView lastpageid)
            {
                this. mainActivity = mainActivity;
                this.pullToRefresh = pullToRefresh;
                this.v = v;
                this.lISTA = lISTA;
                this.cartadapter = cartadapter;
                this. _totalcount = totalcount;
                this.lastpageid = lastpageid;
            }

            void SwipeRefreshLayout.IOnRefreshListener.OnRefresh()
            {

                // Clearing and notifying before the fetch makes the old rows disappear at once;
                // fetchdata later appends the new page to this same list.
                lISTA.Clear();
                cartadapter.NotifyDataSetChanged();

                new fetchdata(mainActivity, v, lISTA, cartadapter, _totalcount, lastpageid).Execute("1111111");
                // Stops the swipe spinner straight away rather than when the fetch ends. While
                // loading, progress is shown only by MainActivity.progressBar, which fetchdata
                // shows and hides.
                pullToRefresh.Refreshing = false;
            }

        }
        /// <summary>
        /// Infinite-scroll trigger. On each scroll event it checks whether the last row is visible
        /// and, if the server reports more posts than are loaded, requests the page after the last
        /// loaded post id.
        /// </summary>
        internal class recyclesroll : RecyclerView.OnScrollListener
        {
            private Activity mainActivity;
            private string v;
            private List<MainActivity.Listpostroot> lISTA;
            private RecycleViewAdapter cartadapter;
            private LinearLayoutManager layoutManager;
            private TextView _totalcount, lastpageid;

            public recyclesroll(Activity mainActivity, string v, List<Listpostroot> lISTA, RecycleViewAdapter cartadapter, LinearLayoutManager layoutManager, TextView totalcount, TextView lastpageid)
            {
                this.mainActivity = mainActivity;
                this.v = v;
                this.lISTA = lISTA;
                this.cartadapter = cartadapter;
                this.layoutManager = layoutManager;
                this._totalcount = totalcount;
                this.lastpageid = lastpageid;
            }

            public override void OnScrolled(RecyclerView recyclerView, int dx, int dy)
            {
                int totalItemCount = layoutManager.ItemCount;
                // Fires only when the final adapter position is on screen. On an empty list
                // FindLastVisibleItemPosition returns -1 and ItemCount - 1 is also -1, so the
                // ItemCount != 0 test is what keeps that case from matching.
                if (layoutManager.FindLastVisibleItemPosition() == totalItemCount - 1 && totalItemCount != 0)
                {
                    // Example: with 10 rows loaded and _totalcount showing 35, 35 > 10, so the
                    // next page starts; once 35 rows are loaded the test fails and scrolling loads
                    // nothing more. Convert.ToInt32 throws if the text is not an integer.
                    // OnScrolled fires many times per fling, and flag_loading is what stops
                    // duplicate requests.
                    if (flag_loading == false && Convert.ToInt32(_totalcount.Text) > totalItemCount)
                    {
                        flag_loading = true;
                        // lastpageid.Text is the postid of the last post fetchdata parsed. It is
                        // sent as the pageid parameter of the next request in place of the fixed
                        // starting id.
                        new fetchdata(mainActivity, v, lISTA, cartadapter, _totalcount, lastpageid).Execute(lastpageid.Text);
                    }
                }
            }
        }
        /// <summary>
        /// Loads the subcategory names for the fragment's title and turns them into a horizontal
        /// row of tappable labels; each tap restarts the feed with that subcategory name.
        /// </summary>
        public class getsubcat : AsyncTask<string, string, string>
        {
            private Activity _act;
                 private HorizontalScrollView _hscroll;
            private string _titlehead;
            private List<Listpostroot> _mylist;
             private RecycleViewAdapter _my_adap;
            private TextView _totalcnt, _lastid;
            /// <summary>
            /// Filled on the background thread in RunInBackground and read on the UI thread in
            /// OnPostExecute, which AsyncTask runs after the background work finishes.
            /// </summary>
            List<sub_cat> cat_list = new List<sub_cat>();
            public getsubcat(Activity act, HorizontalScrollView hscroll, string titlehead, List<Listpostroot> mylist, RecycleViewAdapter my_adap, TextView totalcnt, TextView lastid)
            {
                _act = act;
                _hscroll = hscroll;
                _titlehead = titlehead;
                _mylist = mylist;
                _totalcnt = totalcnt;
                _my_adap = my_adap;
                _lastid = lastid;

            }

            protected override void OnPreExecute()
            {
                base.OnPreExecute();
            }

            protected override void OnPostExecute(string result)
            {
                // With no subcategories (special title, download error or empty array) the strip
                // is hidden; the empty row below is still added to it.
                if (cat_list.Count == 0)
                {
                    _hscroll.Visibility = ViewStates.Gone;
                }
                LinearLayout linlayout = new LinearLayout(_act);
                linlayout.SetBackgroundColor(Color.ParseColor("#e4e4e4"));
                LinearLayout.LayoutParams newp = new LinearLayout.LayoutParams(LinearLayout.LayoutParams.MatchParent, LinearLayout.LayoutParams.WrapContent);
                linlayout.Orientation = Android.Widget.Orientation.Horizontal;
                linlayout.LayoutParameters = newp;
                // A HorizontalScrollView holds one direct child, so every label goes into this
                // LinearLayout rather than into _hscroll.
                _hscroll.AddView(linlayout);
                List<TextView> mybutton = new List<TextView>();
                for (int item = 0; item < cat_list.Count; item++)
                {
                    TextView txtview = new TextView(_act);
                    txtview.Text = cat_list[item].catname;
                    txtview.TextSize = 18f;
                    LinearLayout.LayoutParams newparams = new LinearLayout.LayoutParams(LinearLayout.LayoutParams.WrapContent, LinearLayout.LayoutParams.WrapContent);
                    newparams.SetMargins(50, 50, 50, 50);
                    newparams.Gravity = Android.Views.GravityFlags.Center;
                    txtview.LayoutParameters = newparams;
                    linlayout.AddView(txtview);
                    mybutton.Add(txtview);
                    // Tap handler: the label text becomes the head for a fresh fetchdata, so posts
                    // load for the subcategory name instead of the fragment title. The list is
                    // cleared first so the new first page replaces the old rows.
                    txtview.Click += (s, e) =>
                    {
                        _mylist.Clear();
                        _my_adap.NotifyDataSetChanged();
                        txtview.SetTextColor(Color.ParseColor("#EC407A"));

                         new fetchdata(_act, txtview.Text, _mylist, _my_adap, _totalcnt, _lastid).Execute("1111111");
                        // Greys every other label. Matching is by text, so labels with the same
                        // name as the tapped one keep their current colour.
                        foreach (TextView rd in mybutton)
                        {
                            if (rd.Text != txtview.Text)
                            {
                                rd.SetTextColor(Color.ParseColor("#757575"));
                            }
                        }
                    };
                }

                base.OnPostExecute(result);
            }
            /// <summary>
            /// Runs off the UI thread. For any title other than the special one, it downloads the
            /// JSON array of subcategories and keeps each element's posttitle as a name; the
            /// special title leaves cat_list empty.
            /// </summary>
            protected override string RunInBackground(params string[] @params)
            {
                try
                {
                    if (_titlehead != "टॉप ख़बरे")
                    {
                        URL obj = new URL("https://newsportal.example/listAllSubCategory.asmx/ListSubCat?catname=" + URLEncoder.Encode(_titlehead, "UTF-8"));
                        HttpURLConnection conn = (HttpURLConnection)obj.OpenConnection();
                        using Stream stream = conn.InputStream;
                        BufferedReader reader = new BufferedReader(new InputStreamReader(stream, "UTF-8"));
                        string i = "";
                        string JsonData = "";
                        // ReadLine returns null at the end of the stream; appending that null adds
                        // nothing, so JsonData is all lines joined without separators.
                        while (i != null)
                        {
                            i = reader.ReadLine();
                            JsonData = JsonData + i;
                        }

                     // A network or parse error anywhere in this try is swallowed by the empty
                     // catch. Names added before the failure stay in cat_list and still become
                     // labels.
                     JSONArray jsonarray = new JSONArray(JsonData);
                        for (int item = 0; item < jsonarray.Length(); item++)
                        {
                            JSONObject joson = (JSONObject)jsonarray.Get(item);
                            sub_cat root = new sub_cat();
                            root.catname = joson.GetString("posttitle");
                            cat_list.Add(root);
                        }


                    }
                }
                catch (System.Exception e)
                {
                }
                // The return value is not read; OnPostExecute works from cat_list.
                return null;
            }
        }
        /// <summary>
        /// ListView adapter over Listpostroot items that caches child views in a DataViewHolder
        /// kept in each view's Tag. Unlike RecycleViewAdapter, it shows the bitmap already stored
        /// in imgft instead of downloading the image.
        /// </summary>
        public class itemadapter : BaseAdapter<MainActivity.Listpostroot>
        {
            Activity scontext;
            public List<MainActivity.Listpostroot> items;
            public itemadapter(Activity context, List<MainActivity.Listpostroot> itema) : base()
            {
                this.scontext = context;
                items = itema;
            }
            public override Listpostroot this[int position]
            {
                get { return items[position]; }
            }
            public override int Count
            {
                get { return items.Count; }
            }
            public  class DataViewHolder : Java.Lang.Object
            {
                public ImageView img { get; set; }
                public ImageView catimage { get; set; }
                public LinearLayout animlayout { get; set; }
                public TextView nametext { get; set; }
                public TextView details { get; set; }
                public LinearLayout header { get; set; }
                public TextView videoid { get; set; }
              
                public TextView cate { get; set; }
                public TextView time { get; set; }
            }
            /// <summary>
            /// Returns the position itself, boxed into a Java.Lang.Object, not the post; use the
            /// indexer to get the Listpostroot.
            /// </summary>
            public override Java.Lang.Object GetItem(int position)
            {
                return position;
            }

            public override long GetItemId(int position)
            {
                return position;
            }

            public override View GetView(int position, View convertView, ViewGroup parent)
            {
                MainActivity.Listpostroot item = items[position];
            
                DataViewHolder holder = null;
                Typeface font = Typeface.CreateFromAsset(scontext.Assets, "fonts/mangalb.ttf");
                Typeface nakulfont = Typeface.CreateFromAsset(scontext.Assets, "fonts/nakula.ttf");
               
                // A fresh view is inflated, and its child views cached in a new holder, only when
                // ListView has no view to recycle; otherwise the holder saved in Tag is reused.
                if (convertView == null)
                {
                    holder = new DataViewHolder();

                    convertView = scontext.LayoutInflater.Inflate(Resource.Layout.itemview, parent, false);
                    holder.nametext = convertView.FindViewById<TextView>(Resource.Id.txt);
                    holder.details = convertView.FindViewById<TextView>(Resource.Id.shortdesc);
                    holder.time = convertView.FindViewById<TextView>(Resource.Id.time);
                    holder.cate = convertView.FindViewById<TextView>(Resource.Id.postcat);
                    holder.img = convertView.FindViewById<ImageView>(Resource.Id.myimage);
                    holder.catimage = convertView.FindViewById<ImageView>(Resource.Id.catimg);
                    convertView.Tag = holder;
                }
                else
                {
                    holder = convertView.Tag as DataViewHolder;
                }
                // hours is parsed from its string on each test. Between 24 and 48 exclusive it
                // shows whole days: 30 hours gives 30/24 = 1.25, rounded by Convert.ToInt64 to 1,
                // and 47 gives 1.96, rounded to 2. Below 24 it shows rounded hours. Exactly 24,
                // and 48 or more, fall back to the server's posttime string. A non-numeric hours
                // value throws.
                if (Convert.ToDouble(item.hours) > 24 && Convert.ToDouble(item.hours) < 48)
                {
                    holder.time.Text = Convert.ToInt64(Convert.ToDouble(item.hours) / 24) + " दिन पहले";
                }
                else if (Convert.ToDouble(item.hours) < 24)
                {
                    holder.time.Text = Convert.ToInt64(Convert.ToDouble(item.hours)) + " घंटे पहले";
                }
                else
                {
                    holder.time.Text = item.posttime;
                }

                // Looks up the category's icon in splash.heading2 by exact name match; with no
                // match the app logo is shown.
                MainActivity.childemodel mychild = splash.heading2.Find(x => x.Name == item.postcatname);


                          holder.nametext.Text = item.posttitle;
                holder.details.Text = item.postShortDesc;
                holder.cate.Text = item.postcatname;
                if (mychild != null)
                {
                    holder.catimage.SetImageBitmap(mychild.Image);
                }
                else
                {
                    holder.catimage.SetImageResource(Resource.Drawable.logo);
                }

                    holder.img.SetImageBitmap(item.imgft);

                return convertView;
            }
        }
        /// <summary>
        /// Downloads one page of up to 10 posts for a title in the background and appends it to the
        /// shared list on the UI thread. It also publishes the server's total count and the last
        /// post id for paging.
        /// </summary>
        public class fetchdata : AsyncTask<string, string, string>
        {
            
            private Activity act;
            public ProgressDialog pDialog;
            List<Listpostroot> my_list;
            /// <summary>
            /// Background results go into this private list first; my_list, which the adapter
            /// reads, is changed only in OnPostExecute on the UI thread.
            /// </summary>
            List<Listpostroot> new_list = new List<Listpostroot>();
            private RecycleViewAdapter my_adap;
             string myhead;
            private TextView _totalcnt,_lastid;
            public fetchdata(Activity activity, string head, List<Listpostroot> mylist, RecycleViewAdapter myadap, TextView totalcnt,TextView lastid)
            {
                myhead = head;
                 my_list = mylist;
                my_adap = myadap;
                _totalcnt = totalcnt;
                       _lastid = lastid;
                act = activity;
            }
            protected override void OnPreExecute()
            {
                // Shows the activity-wide progress bar that OnPostExecute hides again.
                MainActivity.progressBar.Visibility = ViewStates.Visible;
                pDialog = new ProgressDialog(act);
                pDialog.SetMessage("Loading . Please Wait");
                pDialog.Indeterminate = false;
                pDialog.Max = 100;
                pDialog.SetProgressStyle(ProgressDialogStyle.Spinner);
                pDialog.SetCancelable(false);
                pDialog.SetCanceledOnTouchOutside(false);
                base.OnPreExecute();
            }
            /// <summary>
            /// Runs on the UI thread after RunInBackground, even after an error, since that method
            /// catches every exception. It appends whatever posts were parsed, refreshes the
            /// adapter and releases flag_loading for the scroll listener.
            /// </summary>
            protected override void OnPostExecute(string result)
            {
                my_list.AddRange(new_list);
                 my_adap.NotifyDataSetChanged();
               
                flag_loading = false;
                MainActivity.progressBar.Visibility = ViewStates.Gone;
                base.OnPostExecute(result);
            }
            /// <summary>
            /// Blocking download of a bitmap from url that returns null when the connection, stream
            /// or decoding throws. It must run off the UI thread, where Android rejects network
            /// access.
            /// </summary>
            public static Bitmap LoadImageFromWebOperations(string url)
            {
                try
                {
                    HttpURLConnection connection = (HttpURLConnection)new URL(url).OpenConnection();
                    using Stream inputStream = connection.InputStream;
                    return BitmapFactory.DecodeStream(inputStream);
                }
                catch (System.Exception ex)
                {
                    return null;
                }
            }
            /// <summary>
            /// params[0] is the pageid sent to the server: the fixed starting id for a first page,
            /// or the last loaded postid for later pages.
            /// </summary>
            protected override string RunInBackground(params string[] @params)
            {
                string mystr = myhead;
                try
                {
                    URL obj;
                    // The special title selects the featured-posts endpoint, which takes no
                    // category. Every other title, including subcategory names from getsubcat, is
                    // URL-encoded as catname.
                    if (myhead == "टॉप ख़बरे")
                    {
                        obj = new URL("https://newsportal.example/ListFeaturedPost.asmx/ListFeatured?pageid=" + @params[0] + "&noofpost=10");
                    }
                    else
                    {
                        obj = new URL("https://newsportal.example/listpostbyid.asmx/ListTutorial?pageid=" + @params[0] + "&noofpost=10&catname=" + URLEncoder.Encode(mystr, "UTF-8"));
                    }
                       HttpURLConnection conn = (HttpURLConnection)obj.OpenConnection();
                    using Stream stream = conn.InputStream;
                    BufferedReader reader = new BufferedReader(new InputStreamReader(stream, "UTF-8"));
                    string i = "";
                    string JsonData = "";
                    while (i != null)
                    {
                        i = reader.ReadLine();
                        JsonData = JsonData + i;
                    }
                    string postcount = "";
                    // Expects a JSON array of objects, each with a postcount string and a
                    // listpostroot array of posts; postcount ends up holding the value from the
                    // last object.
                    JSONArray jsonarray = new JSONArray(JsonData);
                    for (int p = 0; p < jsonarray.Length(); p++)
                    {
                        JSONObject joson = (JSONObject)jsonarray.Get(p);
                        postcount = joson.GetString("postcount");
                        JSONArray jarray = joson.GetJSONArray("listpostroot");
                        for (int l = 0; l < jarray.Length(); l++)
                        {

                            JSONObject tutorials = jarray.GetJSONObject(l);
                            // Every listed key is required. GetString throws JSONException when a
                            // key is absent, which abandons the rest of the response and jumps to
                            // the catch.
                            MainActivity.Listpostroot model = new MainActivity.Listpostroot();
                            model.imagename = tutorials.GetString("imagename");
                            model.posttitle = tutorials.GetString("posttitle");
                            model.postdata = tutorials.GetString("postdata");
                            model.videourl = tutorials.GetString("videourl");
                            model.postid = tutorials.GetString("postid");
                            model.postcatname = tutorials.GetString("postcatname");
                            model.posttime = tutorials.GetString("posttime");
                            model.posturl = tutorials.GetString("posturl");
                            model.postShortDesc = tutorials.GetString("postShortDesc");
                            model.hours = tutorials.GetString("hours");
                            model.username = tutorials.GetString("username");
                            model.userimg = tutorials.GetString("imageuser");
                            model.videourl = tutorials.GetString("videourl");
                            // Drops the first two characters of imagename and prefixes the site
                            // address; an imagename shorter than two characters makes Substring
                            // throw.
                            string getimageurl = "https://newsportal.example" + model.imagename.Substring(2, model.imagename.Length - 2);
                            // postidnext, from MainActivity, and _lastid both end up holding the
                            // id of the last post in the response. _lastid is set through
                            // RunOnUiThread because views may only be touched on the UI thread.
                            // Since model is declared inside the loop, each posted lambda writes
                            // its own post's id, in order.
                            postidnext = model.postid;
                            act.RunOnUiThread(() => _lastid.Text = model.postid);
                             new_list.Add(model);
                        }

                    }
                    // root.listpostroot refers to the shared my_list itself rather than to a copy.
                    MainActivity.RootObject root = new MainActivity.RootObject();
                    root.postcount = postcount;
                    act.RunOnUiThread(() => _totalcnt.Text = postcount);
                    // rowcountotal, from MainActivity, gets the total as an int. A non-numeric
                    // postcount throws here, after the posts were collected, so they are still
                    // appended in OnPostExecute.
                    rowcountotal = Convert.ToInt32(postcount);
                    root.listpostroot = my_list;
                }
                catch (System.Exception e)
                {
                    // Any failure only shows a toast; posts parsed before it remain in new_list
                    // and OnPostExecute still adds them.
                    act.RunOnUiThread(() => Toast.MakeText(act, "Oops,An Error Occured", ToastLength.Short).Show());
                }
                return null;
            }
        }
        /// <summary>
        /// Downloads one bitmap from the URL passed to Execute and puts it into the given
        /// ImageView; the Activity argument is not stored.
        /// </summary>
        public class getimage : AsyncTask<string, string, Bitmap>
        {
            ImageView _img;

            public getimage(Activity act ,ImageView img)
            {
                _img = img;
            }
            protected override void OnPreExecute()
            {
                base.OnPreExecute();
            }
            protected override void OnPostExecute(Bitmap result)
            {
                // result is null when the download failed, which leaves the ImageView without a
                // bitmap.
                _img.SetImageBitmap(result);
                base.OnPostExecute(result);
            }
            protected override Bitmap RunInBackground(params string[] @params)
            {
                try
                {
                    HttpURLConnection connection = (HttpURLConnection)new URL(@params[0]).OpenConnection();
                    using Stream inputStream = connection.InputStream;
                    return BitmapFactory.DecodeStream(inputStream);
                }
                catch (System.Exception ex)
                {
                    return null;
                }
            }
        }
        /// <summary>
        /// RecyclerView adapter over the fragment's shared post list. It holds the list by
        /// reference, so code that changes the list calls NotifyDataSetChanged afterwards, as
        /// fetchdata and the clear-and-reload handlers do.
        /// </summary>
        public class RecycleViewAdapter : Android.Support.V7.Widget.RecyclerView.Adapter
        {

            private List<MainActivity.Listpostroot> items;
            private Activity activity; 
            public RecycleViewAdapter(Activity activity, List<MainActivity.Listpostroot> items) 
            {
                 this.activity = activity;
                 this.items = items;
            }

            /// <summary>
            /// Caches one row's child views and wires its share buttons once per holder. The
            /// handlers read nametext and postid when tapped, so they share the post currently
            /// bound to the row.
            /// </summary>
            public class contentmain : Android.Support.V7.Widget.RecyclerView.ViewHolder
            {
           
                public ImageView img { get; set; }
                public ImageView catimage { get; set; }
                public ImageView shareall { get; set; }
                public ImageView whatsappshare { get; set; }
                public LinearLayout animlayout { get; set; }
                public TextView nametext { get; set; }
                public TextView details { get; set; }
                public LinearLayout header { get; set; }
                public TextView videoid { get; set; }
                public TextView cate { get; set; }
                public TextView imgurl { get; set; }
                public LinearLayout toplayout { get; set; }
                public TextView postid { get; set; }
                public TextView time { get; set; }

                public contentmain(View convertView) : base(convertView)
                {
                    nametext = convertView.FindViewById<TextView>(Resource.Id.txt);
                    details = convertView.FindViewById<TextView>(Resource.Id.shortdesc);
                     time = convertView.FindViewById<TextView>(Resource.Id.time);
                     cate = convertView.FindViewById<TextView>(Resource.Id.postcat);
                     postid = convertView.FindViewById<TextView>(Resource.Id.postid);
                     imgurl = convertView.FindViewById<TextView>(Resource.Id.imgurl);
                    img = convertView.FindViewById<ImageView>(Resource.Id.myimage);
                    catimage = convertView.FindViewById<ImageView>(Resource.Id.catimg);
                     whatsappshare = convertView.FindViewById<ImageView>(Resource.Id.whatsappshare);
                      toplayout = convertView.FindViewById<LinearLayout>(Resource.Id.toplayout);
                    shareall = convertView.FindViewById<ImageView>(Resource.Id.shareall);

                    // Saves the row image as a PNG with a random GUID name in external storage,
                    // then sends it to WhatsApp with the title, post link and app store link as
                    // text.
                    whatsappshare.Click += (s, e) =>
                    {

                        // With the drawing cache enabled, DrawingCache returns a bitmap of what
                        // the ImageView currently shows, which is the placeholder if Picasso has
                        // not finished loading.
                        img.DrawingCacheEnabled = true;
                        Bitmap map = img.DrawingCache;
                        string imgSaved = Android.OS.Environment.ExternalStorageDirectory + Java.IO.File.Separator + System.Guid.NewGuid() + ".png";
                        Java.IO.File file = new Java.IO.File(imgSaved);

                        try
                        {
                            // OpenOrCreate with a new GUID name creates a fresh file. On failure a
                            // toast is shown and the share is abandoned.
                            using var os = new FileStream(imgSaved, FileMode.OpenOrCreate);
                            map.Compress(Bitmap.CompressFormat.Png, 100, os);
                            os.Close();

                        }
                        catch (System.Exception ex)
                        {
                            Toast.MakeText(convertView.Context, "Oops,An Error Occured", ToastLength.Short).Show();
                            return;
                        }

                        Intent i = new Intent(Intent.ActionSend);
                        i.SetType("image/*");
                        // GetUriForFile needs a FileProvider declared for the authority
                        // packagename + ".provider" and throws when none matches.
                        var photoURI = Android.Support.V4.Content.FileProvider.GetUriForFile(convertView.Context, convertView.Context.ApplicationContext.PackageName + ".provider", file);
                        i.SetFlags(ActivityFlags.GrantWriteUriPermission);
                        i.SetFlags(ActivityFlags.GrantReadUriPermission);
                        // SetPackage sends the intent straight to the WhatsApp package with no
                        // chooser; StartActivity throws ActivityNotFoundException if no activity
                        // there can handle it.
                        i.SetPackage("com.whatsapp");
                        i.PutExtra(Intent.ExtraStream, photoURI);
                        i.PutExtra(Intent.ExtraText, "*" + nametext.Text + "*" + System.Environment.NewLine + "https://www.newsportal.example/blogpost/postid=" + postid.Text + System.Environment.NewLine + System.Environment.NewLine + "डाउनलोड करें :" + System.Environment.NewLine + "https://play.google.com/store/apps/details?id=" + convertView.Context.PackageName);
                        convertView.Context.StartActivity(i);
                    };

                    // Shares only the text message, through the system chooser, with any app that
                    // accepts text/plain.
                    shareall.Click += (s, e) =>
                    {

                        Intent i = new Intent(Intent.ActionSend);
                        i.SetType("text/plain");
                        i.PutExtra(Intent.ExtraText, "*" + nametext.Text + "*" + System.Environment.NewLine + "https://www.newsportal.example/blogpost/postid=" + postid.Text + System.Environment.NewLine + System.Environment.NewLine + "डाउनलोड करें :" + System.Environment.NewLine + "https://play.google.com/store/apps/details?id=" + convertView.Context.PackageName);
                        convertView.Context.StartActivity(Intent.CreateChooser(i, "भेजों !"));
                    };
                     


                }
            }

            public override RecyclerView.ViewHolder OnCreateViewHolder(ViewGroup parent, int viewType)
            {
                View itemView = LayoutInflater.From(parent.Context).
                 Inflate(Resource.Layout.itemview, parent, false);

                return new contentmain(itemView);
            }

            /// <summary>
            /// Decodes a byte array into a bitmap, returning null for an empty array.
            /// </summary>
            private Bitmap Bytes2Bimap(byte[] b)
            {
                if (b.Length != 0)
                {
                    return BitmapFactory.DecodeByteArray(b, 0, b.Length);
                }
                else return null;
            }

            /// <summary>
            /// Fills a recycled row for items[position]. Each bind replaces the row's click
            /// listener and starts a new Picasso load, so nothing from the previous item stays
            /// attached.
            /// </summary>
            public override void OnBindViewHolder(RecyclerView.ViewHolder viewHolder, int position)
            {
          

                MainActivity.Listpostroot item = items[position];
                contentmain holder = viewHolder as contentmain;
                 // Same bands as itemadapter plus a minutes band: 30 hours shows 1 day, 5.4 hours
                 // shows 5 hours, and 0.25 hours shows 0.25 × 60 = 15 minutes. Exactly 24, 48 and
                 // above, and negative values show posttime.
                 if (Convert.ToDouble(item.hours) > 24 && Convert.ToDouble(item.hours) < 48)
                 {
                     holder.time.Text = Convert.ToInt64(Convert.ToDouble(item.hours) / 24) + " दिन पहले";
                 }
                 else if (Convert.ToDouble(item.hours) < 24 && Convert.ToDouble(item.hours) >= 1)
                 {
                     holder.time.Text = Convert.ToInt64(Convert.ToDouble(item.hours)) + " घंटे पहले";
                 }
                else if(Convert.ToDouble(item.hours)>= 0 && Convert.ToDouble(item.hours) < 1)
                 {
                    holder.time.Text = Convert.ToInt64(Convert.ToDouble(item.hours)*60) + " मिनट्स पहले";
                }
                 else
                 {
                     holder.time.Text = item.posttime;
                 }
                MainActivity.childemodel mychild = splash.heading2.Find(x => x.Name == item.postcatname);


                holder.nametext.Text = item.posttitle;
                holder.details.Text = item.postShortDesc;
                holder.cate.Text = item.postcatname;
                // postid and imgurl are kept in the row's TextViews so the share handlers and the
                // image URL below can read them from the holder.
                holder.postid.Text = item.postid;
                holder.imgurl.Text = item.imagename;
              


                 
                if (mychild != null)
                {
                    holder.catimage.SetImageBitmap(mychild.Image);
                }
                else
                {
                    holder.catimage.SetImageResource(Resource.Drawable.logo);
                }

                 // The listener captures this row's postid, image, title and category views for
                 // the transition to singlepost.
                 holder.toplayout.SetOnClickListener(new clicklisten(activity, holder.postid.Text, items, holder.img,holder.nametext,holder.cate)); 
                 // Same URL rule as fetchdata: the first two characters of imagename are dropped
                 // and the site address prefixed; fewer than two characters throws here.
                 string getimageurl = "https://newsportal.example" + holder.imgurl.Text.Substring(2, holder.imgurl.Text.Length - 2);
                 
                       // Picasso shows the bann placeholder until the download ends and cancels an
                       // earlier request on the same ImageView, so a reused row is not overwritten
                       // by an older image.
                       Picasso.With(activity).Load(getimageurl).Placeholder(Resource.Drawable.bann).Into(holder.img);
                 

            }

            public override int ItemCount 
            {
                get { return items.Count; }
            }
            /// <summary>
            /// Opens singlepost for one post. The post id, the whole list and the current bitmap
            /// travel through the static global fields, which are set before the activity starts.
            /// </summary>
            private class clicklisten : Java.Lang.Object, View.IOnClickListener
            {
                private Activity activity;
                private string text;
                private List<Listpostroot> items;
                private ImageView _img;
                private TextView _heading;
                private TextView _cat;

                public clicklisten(Activity activity, string text, List<Listpostroot> items, ImageView img, TextView heading, TextView cat)
                {
                    this.activity = activity;
                    this.text = text;
                    this.items = items;
                   this. _heading = heading;
                    _img = img;
                    _cat = cat;
                    
                }

                void View.IOnClickListener.OnClick(View v)
                {
                     global.postid = this.text;
                    global.globallist = this.items;
                    // The cast requires the image view's drawable to be a BitmapDrawable; any
                    // other drawable type throws InvalidCastException.
                    global.globalbitmap = ((Android.Graphics.Drawables.BitmapDrawable)_img.Drawable).Bitmap;
                    Intent intent = new Intent(this.activity, typeof(singlepost));
                    // The names ImageTrans, TextTrans and TextTransA pair these views with views
                    // using the same transition names in the started activity, so the scene
                    // transition can animate between them.
                    Android.Support.V4.Util.Pair pair = Android.Support.V4.Util.Pair.Create(_img, "ImageTrans");
                    Android.Support.V4.Util.Pair pair2 = Android.Support.V4.Util.Pair.Create(_heading, "TextTrans");
                    Android.Support.V4.Util.Pair pair3 = Android.Support.V4.Util.Pair.Create(_cat, "TextTransA");
                     var options = ActivityOptionsCompat.MakeSceneTransitionAnimation(activity,pair,pair2,pair3);
                     this.activity.StartActivity(intent, options.ToBundle());
                }
            }
        }
        }
}
