/*
 * Shows team members in a three-column grid. OnCreate empties the shared static list, binds a new
 * adapter to that same list instance, and starts fetchdata. In the background, fetchdata reads a
 * JSON array of members and downloads a thumbnail for each one, collecting them in its own list.
 * Back on the UI thread it appends them to the shared list and refreshes the adapter. Because
 * fetchdata reaches the list and adapter only through static fields, it relies on OnCreate having
 * set radap before the task finishes.
 */
using System;
using System.Collections.Generic;
using Android.App;
using Android.Content;
using Android.OS;
using Android.Support.V7.Widget;
using Org.Json;


using Android.Graphics;
using Android.Graphics.Drawables;

using Android.Net;
using Android.Views;
using Android.Widget;

using Java.IO;
using Java.Net;

using Square.Picasso;


namespace PriteRo
{
    [Activity(Label = "ourteam")]
    public class ourteam : Activity
    {
        /// <summary>
        /// Static so the nested fetchdata task can call NotifyDataSetChanged on the adapter of the
        /// activity currently showing.
        /// </summary>
        public static OriRecycleViewAdapter radap;

        protected override void OnCreate(Bundle savedInstanceState)
        {
            base.OnCreate(savedInstanceState);

            SetContentView(Resource.Layout.ourteam);
            // alluser is static and outlives the activity, so without this a second visit would
            // show every member twice.
            alluser.Clear();
            Typeface proximareg = Typeface.CreateFromAsset(Assets, "fonts/proximareg.ttf");

            var TvRecycle = FindViewById<RecyclerView>(Resource.Id.lvteam);
            TvRecycle.SetLayoutManager(new GridLayoutManager(this, 3));
            // The adapter holds a reference to alluser, not a copy, so later additions to alluser
            // show up after a refresh.
            radap = new OriRecycleViewAdapter(this, alluser);
            TvRecycle.SetAdapter(radap);

            TextView apptitle1 = FindViewById<TextView>(Resource.Id.txtpritero);
            apptitle1.Typeface = proximareg;

            TextView apptitle2 = FindViewById<TextView>(Resource.Id.txttrk);
            apptitle2.Typeface = proximareg;

            TextView apptitle3 = FindViewById<TextView>(Resource.Id.txtourmembrs);
            apptitle3.Typeface = proximareg;

            TextView apptitle4 = FindViewById<TextView>(Resource.Id.textView1);
            apptitle4.Typeface = proximareg;

            var lyback = FindViewById<ImageView>(Resource.Id.imgupbck);
            lyback.Click += delegate
            {
                Finish();
            };
            // Started last so radap is already assigned when OnPostExecute uses it.
            new fetchdata(this).Execute();
        }
        public static List<userjan> alluser = new List<userjan>();

        public class userjan
        {
            public string catid { get; set; }
            public string posttitle { get; set; }
            public string posturl { get; set; }
            /// <summary>
            /// Downloaded during the fetch and kept in memory. It is null when that member's image
            /// could not be loaded.
            /// </summary>
            public Bitmap imguser { get; set; }

        }
        public class fetchdata : AsyncTask<string, string, string>
        {
            private Activity act;
            public ProgressDialog pDialog;
            /// <summary>
            /// Set to 1 by any exception in RunInBackground and checked on the UI thread to show a
            /// toast.
            /// </summary>
            private int eror01;
            /// <summary>
            /// Filled on the worker thread and merged into alluser only in OnPostExecute, so the
            /// adapter's list never changes off the UI thread.
            /// </summary>
            private List<userjan> new_users = new List<userjan>();

            public fetchdata(Activity activity)
            {
                this.act = activity;
            }

            protected override void OnPreExecute()
            {
                base.OnPreExecute();
            }

            protected override void OnPostExecute(string result)
            {
                alluser.AddRange(new_users);
                radap.NotifyDataSetChanged();
                // The members parsed before a failure have already been added, so the user sees a
                // partial list together with the error toast.
                if (eror01 == 1)
                {
                    Toast.MakeText(act, "Oops,An Error Occured", ToastLength.Short).Show();
                }
                base.OnPostExecute(result);
            }

            protected override string RunInBackground(params string[] @params)
            {

                try
                {


                    URL newObj = new URL("https://pritero.example/listalluser.asmx/ListUser");
                    var httpURLConnection = (HttpURLConnection)newObj.OpenConnection();

                    using var inputStream = httpURLConnection.InputStream;

                    BufferedReader bufferedReader = new BufferedReader(new InputStreamReader(inputStream, "UTF-8"));
                    String result = "";
                    String line = "";
                    // ReadLine returns null at the end, and adding null to a C# string adds
                    // nothing. Lines are therefore joined without separators: "[{" and "}]" become
                    // "[{}]".
                    while (line != null)
                    {
                        line = bufferedReader.ReadLine();
                        result += line;
                    }

                    // The response must be a top-level JSON array of objects. A missing key makes
                    // GetString throw, which stops the loop and sets eror01.
                    JSONArray jsonarray = new JSONArray(result);

                    for (int i = 0; i < jsonarray.Length(); i++)
                    {
                        JSONObject jsonobject = (JSONObject)jsonarray.Get(i);
                        userjan mem = new userjan();



                         mem.posttitle = jsonobject.GetString("posttitle");
                         mem.catid = jsonobject.GetString("catid");
                         mem.posturl=jsonobject.GetString("posturl");


                         // The thumbnail file name is the catid plus ".jpg"; for example, catid 12
                         // gives 12.jpg.
                         var fullsizeimg = "https://pritero.example/profileimages/mthumb/" + mem.catid+".jpg";
                         // Images are fetched one after another on this thread, so no member
                         // appears until every thumbnail has been tried.
                         mem.imguser = LoadImageFromWebOperations(fullsizeimg);
                        new_users.Add(mem);
                    }
                }
                catch (Exception e)
                {
                    eror01 = 1;
                }
                return null;
            }
            /// <summary>
            /// Returns null on any exception, and also when DecodeStream cannot decode the data.
            /// </summary>
            public static Bitmap LoadImageFromWebOperations(string url)
            {
                try
                {
                    Java.Net.URL newObj = new Java.Net.URL(url);
                    var httpURLConnection = (Java.Net.HttpURLConnection)newObj.OpenConnection();

                    using var inputStream = httpURLConnection.InputStream;
                    return BitmapFactory.DecodeStream(inputStream);
                }
                catch (Exception ex)
                {
                    return null;
                }
            }
        }
        public class OriRecycleViewAdapter : RecyclerView.Adapter
        {
            List<userjan> items;
            Activity activity;
          
           

            public OriRecycleViewAdapter(Activity activity, List<userjan> items)
            {
                this.activity = activity;
                this.items = items;
              
            }
            public override RecyclerView.ViewHolder OnCreateViewHolder(ViewGroup parent, int viewType)
            {
                View itemView = LayoutInflater.From(parent.Context).Inflate(Resource.Layout.ourpanels, parent, false);
              
                return new contentmain(itemView);

            }

            public override void OnBindViewHolder(RecyclerView.ViewHolder viewHolder, int position)
            {
                userjan item = items[position];
                var holder = viewHolder as contentmain;
                holder.Caption.Text = item.posttitle;
                holder.dtltext.Text = item.posturl;

              // item.imguser can be null here when its download failed.
              Drawable img = new CircleDrawable(item.imguser);
                holder.Image.SetImageDrawable(img);


                // The font is loaded from assets again on every bind. Only Caption gets it;
                // dtltext keeps the layout's typeface.
                Typeface proximareg = Typeface.CreateFromAsset(activity.Assets, "fonts/proximareg.ttf");

                holder.Caption.Typeface = proximareg;
               

            }

            private Bitmap Bytes2Bimap(byte[] b)
            {

                // An empty array returns null without calling the decoder.
                if (b.Length != 0)
                {
                    return BitmapFactory.DecodeByteArray(b, 0, b.Length);
                }
                else
                {
                    return null;
                }
            }

            public override int ItemCount
            {
                // Reads the live count of the shared list, so NotifyDataSetChanged after AddRange
                // picks up the new size.
                get { return items.Count; }

            }

            public class contentmain : RecyclerView.ViewHolder
            {
                public ImageView Image { get; private set; }
                public TextView Caption { get; private set; }
                public TextView dtltext { get; private set; }
        

                /// <summary>
                /// Looks up the three child views once per inflated row, so binding reuses them
                /// instead of searching again.
                /// </summary>
                public contentmain(View itemView) : base(itemView)
                {
                    Caption = itemView.FindViewById<TextView>(Resource.Id.listitemtitle);
                    Image = itemView.FindViewById<ImageView>(Resource.Id.listitemimg);
                    dtltext = itemView.FindViewById<TextView>(Resource.Id.imgdtl);
                }

            }
        }
    }
}
