/*
 * Shows a paged list of featured posts. The fragment clears the shared post list, binds it to an
 * adapter and fetches the first page. The scroll listener fetches another page once the last row
 * is visible and the server reports more posts than are loaded. Each fetch downloads and parses a
 * JSON page, plus each post's image, on a background thread, then appends the results on the UI
 * thread. The classes share the static adapter, flag_loading and MainActivity's list and counters,
 * and the window ignores touches while a fetch runs.
 */
using System;
using System.Collections.Generic;
using System.Linq;
using System.Text;

using Android.App;
using Android.Content;
using Android.OS;
using Android.Runtime;
using Android.Support.V4.App;
using Android.Views;
using Android.Widget;
using Java.Net;
using Org.Json;

namespace PriteRo
{
    public class topfrag : Android.Support.V4.App.Fragment
    {
        public static ListView LV;
        /// <summary>
        /// Static so that fetchdata can notify it from OnPostExecute without holding the fragment.
        /// </summary>
        public static itemadapter adapter;

        /// <summary>
        /// Set in OnScroll and cleared in OnPostExecute, so repeated OnScroll calls at the end of
        /// the list start no second fetch before the first one finishes.
        /// </summary>
        public static bool flag_loading;

        public override void OnCreate(Bundle savedInstanceState)
        {
            base.OnCreate(savedInstanceState);
        }

        public override Android.Views.View OnCreateView(Android.Views.LayoutInflater inflater, Android.Views.ViewGroup container, Android.OS.Bundle savedInstanceState)
        {
            Android.Views.View rootView = inflater.Inflate(Resource.Layout.homefrag, container, false);
            // Clearing first means a recreated fragment starts from an empty list instead of
            // adding the first page again to rows already held in MainActivity.LISTMAIN.
            MainActivity.LISTMAIN.Clear();
            adapter = new itemadapter(Activity, MainActivity.LISTMAIN);
            LV.Adapter = adapter;

            LV.SetOnScrollListener(new scrolllistner(Activity));
            // Loads the first page with a fixed starting page id; later pages use the last post id
            // seen.
            new fetchdata(Activity).Execute(new string[] { "1111111" });

            return rootView;

        }

        class scrolllistner : Java.Lang.Object, AbsListView.IOnScrollListener
        {
            private Android.App.Activity mainActivity;
            public scrolllistner(Android.App.Activity mainActivity)
            {
                this.mainActivity = mainActivity;
            }

            public void OnScroll(AbsListView view, int firstVisibleItem, int visibleItemCount, int totalItemCount)
            {
                // True only when the last row is on screen. The zero check skips the calls made
                // while the list is still empty.
                if ((firstVisibleItem + visibleItemCount) == totalItemCount && totalItemCount != 0)
                {

                    // Example: the server reported 35 posts and 20 rows are loaded, so if no fetch
                    // is running a new one starts from MainActivity.postidnext.
                    if (flag_loading == false && MainActivity.rowcountotal > totalItemCount)
                    {
                        flag_loading = true;
                        new fetchdata(mainActivity).Execute(new string[] { MainActivity.postidnext });

                    }

                }
            }

            public void OnScrollStateChanged(AbsListView view, [GeneratedEnum] ScrollState scrollState)
            {

            }
        }

        static topfrag()
        {
        }

        /// <summary>
        /// Fetches one page of posts. A new instance is needed for each page, since an AsyncTask
        /// runs only once and new_list holds only that page's posts.
        /// </summary>
        public class fetchdata : Android.OS.AsyncTask<string, string, string>
        {
            private Activity act;
            private List<MainActivity.Listpostroot> new_list = new List<MainActivity.Listpostroot>();

            public fetchdata(Android.App.Activity activity)
            {
                this.act = activity;
            }
            public ProgressDialog pDialog;


            protected override void OnPreExecute()
            {
                // Blocks touches on the whole window until OnPostExecute clears the flag, so the
                // user cannot act on the list while a page loads.
                this.act.Window.SetFlags(Android.Views.WindowManagerFlags.NotTouchable, Android.Views.WindowManagerFlags.NotTouchable);

                MainActivity.progressBar.Visibility = ViewStates.Visible;
                base.OnPreExecute();
            }


            protected override void OnPostExecute(string result)
            {
                // Runs on the UI thread, so this is the one place the shared list grows and the
                // adapter is told at once. Posts parsed before an exception in RunInBackground are
                // still appended.
                MainActivity.LISTMAIN.AddRange(new_list);
                adapter.NotifyDataSetChanged();
                flag_loading = false;
                MainActivity.progressBar.Visibility = ViewStates.Gone;
                this.act.Window.ClearFlags(Android.Views.WindowManagerFlags.NotTouchable);
                base.OnPostExecute(result);
            }

            /// <summary>
            /// Downloads and decodes one image synchronously. Any exception gives null, which
            /// leaves that row's ImageView with no bitmap.
            /// </summary>
            public static Android.Graphics.Bitmap LoadImageFromWebOperations(string url)
            {
                try
                {
                    HttpURLConnection conn = (HttpURLConnection)new URL(url).OpenConnection();
                    using System.IO.Stream inputStream = conn.InputStream;

                    return Android.Graphics.BitmapFactory.DecodeStream(inputStream);



                }
                catch (System.Exception)
                {

                    return null;
                }
            }

            protected override string RunInBackground(params string[] @params)
            {
                try
                {
                    URL request = new URL("https://newsportal.example/ListFeaturedPost.asmx/ListFeatured?pageid=" + @params[0] + "&noofpost=10");
                    HttpURLConnection httpURLConnection = (HttpURLConnection)request.OpenConnection();
                    using System.IO.Stream inputStream = httpURLConnection.InputStream;
                    Java.IO.BufferedReader bufferedReader = new Java.IO.BufferedReader(new Java.IO.InputStreamReader(inputStream, "UTF-8"));
                    string response = "";
                    string buffer = "";
                    // Reads until ReadLine returns null. Appending that final null adds nothing in
                    // C#, so buffer ends with every line joined without line breaks.
                    while (response != null)
                    {
                        response = bufferedReader.ReadLine();
                        buffer = buffer + response;
                    }
                    string rowcount = "";
                    // The response is an array of objects, each holding a postcount and a
                    // listpostroot array of posts. When several objects arrive, rowcount keeps the
                    // last postcount.
                    JSONArray ja = new JSONArray(buffer);
                    for (int i = 0; i < ja.Length(); i++)
                    {

                        JSONObject jo = (JSONObject)ja.Get(i);
                        rowcount = jo.GetString("postcount");
                        JSONArray ja1 = jo.GetJSONArray("listpostroot");
                        for (int j = 0; j < ja1.Length(); j++)
                        {
                            JSONObject jo2 = ja1.GetJSONObject(j);

                            MainActivity.Listpostroot Post = new MainActivity.Listpostroot();
                            Post.imagename = jo2.GetString("imagename");

                            Post.posttitle = jo2.GetString("posttitle");
                            Post.postdata = jo2.GetString("postdata");

                            Post.videourl = jo2.GetString("videourl");
                            Post.postid = jo2.GetString("postid");
                            Post.postcatname = jo2.GetString("postcatname");
                            Post.posttime = jo2.GetString("posttime");
                            Post.posturl = jo2.GetString("posturl");
                            Post.postShortDesc = jo2.GetString("postShortDesc");
                            Post.hours = jo2.GetString("hours");

                            // Drops the first two characters of imagename and appends the rest to
                            // the site root. An imagename shorter than two characters throws,
                            // which aborts the rest of the page.
                            string imageurl = "https://newsportal.example" + Post.imagename.Substring(2, Post.imagename.Length - 2);
                            // Each image is fetched before the next post is parsed, so a page
                            // costs one request for the JSON plus one per post, all in sequence.
                            Post.imgft = LoadImageFromWebOperations(imageurl);

                            // Overwritten for every post, so it ends as the last post's id, which
                            // the scroll listener sends as the next page id.
                            MainActivity.postidnext = Post.postid;

                            new_list.Add(Post);

                        }



                    }


                    MainActivity.RootObject Root = new MainActivity.RootObject();
                    Root.postcount = rowcount;
                    // Sets the total that the scroll listener compares against. An empty array
                    // leaves rowcount empty, which Convert.ToInt32 rejects, so control goes to the
                    // catch.
                    MainActivity.rowcountotal = System.Convert.ToInt32(rowcount);
                    Root.listpostroot = MainActivity.LISTMAIN;

                }
                catch (System.Exception EE)
                {
                    // RunInBackground runs off the UI thread, so the toast has to be posted back
                    // to it.
                    this.act.RunOnUiThread(() => Toast.MakeText(this.act, "Oops,An Error Occured", ToastLength.Short).Show());
                }
                return null;
            }
        }

        /// <summary>
        /// Holds the shared list itself rather than a copy, so rows appended to
        /// MainActivity.LISTMAIN appear after NotifyDataSetChanged.
        /// </summary>
        public class itemadapter : BaseAdapter<MainActivity.Listpostroot>
        {
            public List<MainActivity.Listpostroot> items;

            private Activity scontext;
            public itemadapter(Activity context, List<MainActivity.Listpostroot> itema) : base()
            {
                scontext = context;
                items = itema;
            }

            public override MainActivity.Listpostroot this[int position]
            {

                get { return items[position]; }
            }

            public override Java.Lang.Object GetItem(int position)
            {
                return position;
            }
            public override long GetItemId(int position)
            {
                return position;
            }

            public override Android.Views.View GetView(int position, Android.Views.View convertView, Android.Views.ViewGroup parent)
            {
                MainActivity.Listpostroot item = items[position];
                DataViewHolder viewHolder = null;



                Android.Graphics.Typeface face = Android.Graphics.Typeface.CreateFromAsset(scontext.Assets, "fonts/mangalb.ttf");
                Android.Graphics.Typeface FontTitle = Android.Graphics.Typeface.CreateFromAsset(scontext.Assets, "fonts/nakula.ttf");
                // Inflates and looks up child views only for a new row. Recycled rows reuse the
                // holder stored in Tag and skip the FindViewById calls.
                if (convertView == null)
                {
                    viewHolder = new DataViewHolder();

                    convertView = scontext.LayoutInflater.Inflate(Resource.Layout.itemlo, parent, false);


                    viewHolder.nametext = convertView.FindViewById<TextView>(Resource.Id.itemname);
                    viewHolder.details = convertView.FindViewById<TextView>(Resource.Id.itemdetails);
                    viewHolder.time = convertView.FindViewById<TextView>(Resource.Id.itemtime);
                    viewHolder.cate = convertView.FindViewById<TextView>(Resource.Id.itemcate);
                    viewHolder.img = convertView.FindViewById<ImageView>(Resource.Id.itemproimageview);
                    viewHolder.catimage = convertView.FindViewById<ImageView>(Resource.Id.catimage);

                    convertView.Tag = viewHolder;
                }

                else
                    viewHolder = convertView.Tag as DataViewHolder;

                // Example: 30 hours gives 1.25 and shows 1, and 40 hours gives 1.67 and shows 2,
                // since Convert.ToInt64 rounds to the nearest value. Exactly 24, or 48 and above,
                // falls through to the raw posttime.
                if (System.Convert.ToDouble(item.hours) > 24 && System.Convert.ToDouble(item.hours) < 48)
                {
                    viewHolder.time.Text = System.Convert.ToInt64(System.Convert.ToDouble(item.hours) / 24).ToString() + " दिन पहले";
                }
                else
                    if (System.Convert.ToDouble(item.hours) < 24)
                {
                    viewHolder.time.Text = System.Convert.ToInt64(System.Convert.ToDouble(item.hours)).ToString() + " घंटे पहले";
                }
                else
                {
                    viewHolder.time.Text = item.posttime;
                }


                // Finds entries in splash.heading2 whose Name equals the post's category. The
                // first match supplies the icon; with no match a bundled drawable is shown.
                var myList = (from r in splash.heading2 where r.Name == item.postcatname select r).ToList();

                viewHolder.nametext.Text = item.posttitle;
                viewHolder.details.Text = item.postShortDesc;

                viewHolder.cate.Text = item.postcatname;
                if (myList.Count > 0)
                {
                    viewHolder.catimage.SetImageBitmap(myList[0].Image);
                }
                else
                {
                    viewHolder.catimage.SetImageResource(Resource.Drawable.feathers);
                }
                viewHolder.img.SetImageBitmap(item.imgft);


                return convertView;
            }

            public override int Count
            {
                get { return items.Count; }
            }


            /// <summary>
            /// Cached child views of one row, stored in the row's Tag. It derives from
            /// Java.Lang.Object because View.Tag takes a Java object.
            /// </summary>
            public class DataViewHolder : Java.Lang.Object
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
        }

    }
}
